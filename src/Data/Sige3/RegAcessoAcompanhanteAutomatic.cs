/*
 * Maps a record of two reference IDs, a deletion state and the PC, UPD and USR values to and from
 * database rows. FillParametersInsert and FillParametersUpdate build positional parameter lists in
 * one shared order, and the update list adds ID at the end. InitFromReader reads those values back
 * by column position, plus ID and UPD. FillProperties and FillTypes describe the five written
 * values as parallel name and type lists, and regAcessoAcompanhanteList only fixes the entity type
 * without adding queries.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Data;
    
    [Serializable()]
    public abstract class regAcessoAcompanhante : DBEntityBase<Sige3Database>
    {
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private long _PC = 0;
		/// <summary>
		/// UPD is filled only from the reader; neither parameter list sends it.
		/// </summary>
		private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _refUtilizadorAcesso = 0;
		private long _refAcompanhante = 0;
		
		
		public regAcessoAcompanhante(Sige3Database Database):
            base(Database)
        {
            }
		
		public override long ID
		{
			get
			{
				return _ID;
			}
			set
			{
				_ID = value;
			}
		}
		public override Deleteds deleted
		{
			get
			{
				return _deleted;
			}
			set
			{
				_deleted = value;
			}
		}
		public virtual long PC
		{
			get
			{
				return _PC;
			}
			set
			{
				_PC = value;
			}
		}
		public virtual System.DateTime UPD
		{
			get
			{
				return _UPD;
			}
			set
			{
				_UPD = value;
			}
		}
		public virtual long USR
		{
			get
			{
				return _USR;
			}
			set
			{
				_USR = value;
			}
		}
		public virtual long refUtilizadorAcesso
		{
			get
			{
				return _refUtilizadorAcesso;
			}
			set
			{
				_refUtilizadorAcesso = value;
			}
		}
		public virtual long refAcompanhante
		{
			get
			{
				return _refAcompanhante;
			}
			set
			{
				_refAcompanhante = value;
			}
		}
		
		/// <summary>
		/// PC and USR are taken from Database.GetPC() and Database.GetUSR() when the list is built,
		/// not from the PC and USR properties, so setting those properties does not change what is
		/// written. deleted is sent as its Int32 value.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((Int32)this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refAcompanhante);
			Parameters.Add(_refUtilizadorAcesso);
			Parameters.Add(this.Database.GetUSR());
		}
		
		/// <summary>
		/// Sends the same five values in the same order as the insert list, then ID, six in all;
		/// the key must stay last.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((Int32)this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refAcompanhante);
			Parameters.Add(_refUtilizadorAcesso);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}
		
		/// <summary>
		/// Expects seven columns at positions 0 to 6: deleted, ID, PC, refAcompanhante,
		/// refUtilizadorAcesso, UPD, USR. These are the written values in alphabetical order with
		/// ID and UPD placed among them. Always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			this._deleted = ((Deleteds)dr.GetInt32(0));
			this._ID = dr.GetInt64(1);
			this._PC = dr.GetInt64(2);
			this._refAcompanhante = dr.GetInt64(3);
			this._refUtilizadorAcesso = dr.GetInt64(4);
			this._UPD = dr.GetDateTime(5);
			this._USR = dr.GetInt64(6);
			return true;
		}
		
        protected override void FillProperties(List<string> propriedades)
        {
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refAcompanhante");
			propriedades.Add("refUtilizadorAcesso");
			propriedades.Add("USR");
        }
		
        /// <summary>
        /// The Int32 at index 0 pairs with deleted, matching the Int32 cast used when it is written
        /// and read. The four longs pair with PC, refAcompanhante, refUtilizadorAcesso and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
        }
    }
	
    [Serializable()]
	public abstract class regAcessoAcompanhanteList<T> : DBEntityListBase<T, Sige3Database> where T : regAcessoAcompanhante
    {
		
		public regAcessoAcompanhanteList(Sige3Database Database):
            base(Database)
        {
        }
    }
}
