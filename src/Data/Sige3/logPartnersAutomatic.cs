/*
 * Maps a record holding an integer Tipo, a long Valor, a deletion state and the PC, UPD and USR
 * values to and from database rows. Insert and update build the same positional parameter list,
 * and update appends ID. InitFromReader reads seven columns by position. FillProperties and
 * FillTypes describe the five written values in matching order, and logPartnersList adds one query
 * that filters by Tipo.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Data;
    
    [Serializable()]
    public abstract class logPartners : DBEntityBase<Sige3Database>
    {
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// UPD is read back only; it appears in neither parameter list.
		/// </summary>
		private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private long _Valor = 0;
		private int _Tipo = 0;
		
		
		public logPartners(Sige3Database Database):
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
		public virtual long Valor
		{
			get
			{
				return _Valor;
			}
			set
			{
				_Valor = value;
			}
		}
		public virtual int Tipo
		{
			get
			{
				return _Tipo;
			}
			set
			{
				_Tipo = value;
			}
		}
		
		/// <summary>
		/// Order is deleted, PC, Tipo, USR, Valor. PC and USR are taken from the Database object
		/// when the list is built, so values set on the PC and USR properties are not used.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((Int32)this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_Tipo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(_Valor);
		}
		
		/// <summary>
		/// Five values as in insert, then ID, six in all.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((Int32)this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_Tipo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(_Valor);
			Parameters.Add(this.ID);
		}
		
		/// <summary>
		/// Columns 0 to 6 are deleted, ID, PC, Tipo, UPD, USR, Valor. Tipo is read with GetInt32
		/// and Valor with GetInt64, matching their int and long fields. Always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			this._deleted = ((Deleteds)dr.GetInt32(0));
			this._ID = dr.GetInt64(1);
			this._PC = dr.GetInt64(2);
			this._Tipo = dr.GetInt32(3);
			this._UPD = dr.GetDateTime(4);
			this._USR = dr.GetInt64(5);
			this._Valor = dr.GetInt64(6);
			return true;
		}
		
        protected override void FillProperties(List<string> propriedades)
        {
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
			propriedades.Add("Valor");
        }
		
        /// <summary>
        /// Tipo is the Int32 at index 2 and deleted the Int32 at index 0; the three longs are PC,
        /// USR and Valor.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
        }
    }
	
    [Serializable()]
	public abstract class logPartnersList<T> : DBEntityListBase<T, Sige3Database> where T : logPartners
    {
		
		public logPartnersList(Sige3Database Database):
            base(Database)
        {
        }
		
		/// <summary>
		/// Passes Tipo as the only argument after the procedure name; it is the same int stored in
		/// each entity's Tipo field.
		/// </summary>
		public void SelectRowByTipo(int Tipo)
		{
   			LoadFromSP("logPartners_clist_SelectRowByTipo", Tipo);
    	}
    }
}
