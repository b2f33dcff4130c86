/*
 * Maps an event record to and from database rows: a date, an event text, a reference ID, a
 * deletion state and the PC, UPD and USR values. The insert and update parameter lists share one
 * positional order, and the update list ends with ID. InitFromReader reads the row back by column
 * position. FillProperties and FillTypes give the six written values as parallel name and type
 * lists. logLavandariaList only fixes the entity type.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Data.SqlClient;
    using System.Data;
    
    [Serializable()]
    public abstract class logLavandaria : DBEntityBase<Sige3Database>
    {
		private long _ID = 0;
		/// <summary>
		/// UPD is only filled from the reader; no parameter list sends it.
		/// </summary>
		private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
		private long _PC = 0;
		private long _USR = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private long _refLavandaria = 0;
		private string _Evento = "";
		/// <summary>
		/// Data is not written raw; both parameter lists pass it through GetValidDateTime first.
		/// </summary>
		private System.DateTime _Data = new System.DateTime(1800, 1, 1);
		
		
		public logLavandaria(Sige3Database Database):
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
		public virtual long refLavandaria
		{
			get
			{
				return _refLavandaria;
			}
			set
			{
				_refLavandaria = value;
			}
		}
		public virtual string Evento
		{
			get
			{
				return _Evento;
			}
			set
			{
				_Evento = value;
			}
		}
		public virtual System.DateTime Data
		{
			get
			{
				return _Data;
			}
			set
			{
				_Data = value;
			}
		}
		
		/// <summary>
		/// Order is Data, deleted, Evento, PC, refLavandaria, USR, index for index with
		/// FillProperties and FillTypes. PC and USR come from the Database object, not from this
		/// object's properties.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(_Data));
			Parameters.Add((Int32)this.deleted);
			Parameters.Add(_Evento);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refLavandaria);
			Parameters.Add(this.Database.GetUSR());
		}
		
		/// <summary>
		/// The same six values in the same order, with ID appended as the seventh; reordering
		/// either list breaks the match with FillProperties.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(_Data));
			Parameters.Add((Int32)this.deleted);
			Parameters.Add(_Evento);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refLavandaria);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}
		
		/// <summary>
		/// Eight columns, positions 0 to 7: Data, deleted, Evento, ID, PC, refLavandaria, UPD, USR.
		/// The written values appear in the same relative order, with ID at 3 and UPD at 6. Always
		/// returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			this._Data = dr.GetDateTime(0);
			this._deleted = ((Deleteds)dr.GetInt32(1));
			this._Evento = dr.GetString(2);
			this._ID = dr.GetInt64(3);
			this._PC = dr.GetInt64(4);
			this._refLavandaria = dr.GetInt64(5);
			this._UPD = dr.GetDateTime(6);
			this._USR = dr.GetInt64(7);
			return true;
		}
		
        protected override void FillProperties(List<string> propriedades)
        {
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Evento");
			propriedades.Add("PC");
			propriedades.Add("refLavandaria");
			propriedades.Add("USR");
        }
		
        /// <summary>
        /// Index 0 DateTime pairs with Data, index 1 Int32 with deleted, index 2 string with
        /// Evento, and the three longs with PC, refLavandaria and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
        }
    }
	
    [Serializable()]
	public abstract class logLavandariaList<T> : DBEntityListBase<T, Sige3Database> where T : logLavandaria
    {
		
		public logLavandariaList(Sige3Database Database):
            base(Database)
        {
        }
    }
}
