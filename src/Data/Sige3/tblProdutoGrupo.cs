/*
 * Stores a record with a string Nome, a string ExternalID and an int Tipo, and no references, and
 * lets the base class save and load it through override hooks. Insert values, property names and
 * types share one order, update adds ID last, and InitFromReader reads a row by ordinal. PC and
 * USR are sent from Database on each save, not from the fields.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblProdutoGrupo : DBEntityBase<Sige3Database>
    {
		#region Constructors

		public tblProdutoGrupo(Sige3Database Database) : base(Database) { }

		#endregion
        
		#region Fields

		private long _ID = 0;
		private Deleteds _deleted = 0;
		/// <summary>
		/// Nome and ExternalID start as empty strings, so a new object sends empty strings unless a
		/// caller assigns another value, null included.
		/// </summary>
		private string _Nome = "";
		private int _Tipo = 0;
		private string _ExternalID = "";
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;

		#endregion

		#region Business Methods
        
		#region Properties

        public override long ID
		{
			get { return _ID; }
			set { this._ID = value; }
        }

		/// <summary>
		/// A second name for ID over the same _ID field.
		/// </summary>
		public long ProdutoGrupoID
		{
			get { return _ID; }
			set { this._ID = value; }
		}		

		public override Deleteds deleted
        {
			get { return _deleted; }
			set { this._deleted = value; }
        }

		public virtual string Nome
        {
			get { return _Nome; }
			set { this._Nome = value; }
        }

		public virtual int Tipo
        {
			get { return _Tipo; }
			set { this._Tipo = value; }
        }

		public virtual string ExternalID
        {
			get { return _ExternalID; }
			set { this._ExternalID = value; }
        }

		public virtual DateTime UPD
        {
			get { return _UPD; }
			set { this._UPD = value; }
        }

		public virtual long USR
        {
			get { return _USR; }
			set { this._USR = value; }
        }

		public virtual long PC
        {
			get { return _PC; }
			set { this._PC = value; }
        }
		#endregion


		#region Internal Methods - Data Access

		/// <summary>
		/// Order is deleted, ExternalID, Nome, PC, Tipo, USR; the strings go in unchanged, and
		/// there is no SetReference call since this record holds no references.
		/// </summary>
		protected override void FillParametersInsert(List<Object> Parameters)
		{	
			Parameters.Add(this.deleted);
			Parameters.Add(this._ExternalID);
			Parameters.Add(this._Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._Tipo);
			Parameters.Add(this.Database.GetUSR());
		}

        protected override void FillParametersUpdate(List<object> Parameters)
        {
			Parameters.Add(this.deleted);
			Parameters.Add(this._ExternalID);
			Parameters.Add(this._Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._Tipo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
        }

        protected override bool InitFromReader(IMioDataReader dr)
		{
			this._deleted	 = (Deleteds)dr.GetInt32(0);
			this._ExternalID = dr.GetString(1);
			this._Nome = dr.GetString(2);
			this._PC = dr.GetInt64(3);
			// ID comes from ordinal 4, between PC and Tipo, and UPD from 6, so each row set loaded
			// here must keep this column order.
			this._ID	 = dr.GetInt64(4);
			this._Tipo = dr.GetInt32(5);
			this._UPD = dr.GetDateTime(6);
			this._USR = dr.GetInt64(7);
		
			return true;
		}
		protected override void FillProperties(List<String> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("ExternalID");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		}

		/// <summary>
		/// String for ExternalID and Nome, Int32 for deleted and Tipo, Int64 for PC and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
		}

        #endregion


		#endregion //Business Methods
	}
}
