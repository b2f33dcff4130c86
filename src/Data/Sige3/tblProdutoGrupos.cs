/*
 * Stores a record holding only two references, refProduto and refProdutoGrupo, beside the ID,
 * deleted, UPD, USR and PC fields each record type here has, and lets the base class save and load
 * it through override hooks. Insert values, property names and types share one order, update adds
 * ID last, and InitFromReader reads a row by ordinal. PC and USR are sent from Database on each
 * save. A generic list type loads such records through LoadFromSP.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblProdutoGrupos : DBEntityBase<Sige3Database>
    {
		#region Constructors

		public tblProdutoGrupos(Sige3Database Database) : base(Database) { }

		#endregion
        
		#region Fields

		private long _ID = 0;
		private Deleteds _deleted = 0;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refProduto = 0;
		private long _refProdutoGrupo = 0;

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
		public long ProdutoGruposID
		{
			get { return _ID; }
			set { this._ID = value; }
		}		

		public override Deleteds deleted
        {
			get { return _deleted; }
			set { this._deleted = value; }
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

		public virtual long refProduto
        {
			get { return _refProduto; }
			set { this._refProduto = value; }
        }

		public virtual long refProdutoGrupo
        {
			get { return _refProdutoGrupo; }
			set { this._refProdutoGrupo = value; }
        }
		#endregion


		#region Internal Methods - Data Access

		/// <summary>
		/// Five values: deleted, PC, refProduto and refProdutoGrupo through SetReference, then USR;
		/// FillProperties and FillTypes give five entries in the same order.
		/// </summary>
		protected override void FillParametersInsert(List<Object> Parameters)
		{	
			Parameters.Add(this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.SetReference(this._refProduto));
			Parameters.Add(this.SetReference(this._refProdutoGrupo));
			Parameters.Add(this.Database.GetUSR());
		}

        protected override void FillParametersUpdate(List<object> Parameters)
        {
			Parameters.Add(this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.SetReference(this._refProduto));
			Parameters.Add(this.SetReference(this._refProdutoGrupo));
			Parameters.Add(this.Database.GetUSR());
			// ID is the sixth and last value.
			Parameters.Add(this.ID);
        }

        /// <summary>
        /// ID comes from ordinal 2 and UPD from 5, so each row set loaded here must keep this
        /// column order.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
		{
			this._deleted	 = (Deleteds)dr.GetInt32(0);
			this._PC = dr.GetInt64(1);
			this._ID	 = dr.GetInt64(2);
			this._refProduto = dr.GetInt64(3);
			this._refProdutoGrupo = dr.GetInt64(4);
			this._UPD = dr.GetDateTime(5);
			this._USR = dr.GetInt64(6);
		
			return true;
		}
		protected override void FillProperties(List<String> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refProduto");
			propriedades.Add("refProdutoGrupo");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Int32 for deleted, then Int64 for PC, both references and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}

        #endregion


		#endregion //Business Methods
	}

	/// <summary>
	/// Abstract list of tblProdutoGrupos subclasses; SelectRowByGrupo and SelectRowByProduto each
	/// take an ID, and only the method chosen decides the name passed to LoadFromSP.
	/// </summary>
	[Serializable]
	public abstract class tblProdutoGruposList<T> : DBEntityListBase<T, Sige3Database> where T : tblProdutoGrupos
	{
		public tblProdutoGruposList(Sige3Database Database) : base(Database) { }
		public void SelectByrefProduto(long refProduto)
		{
			this.LoadFromSP("tblProdutoGrupos_SelectByrefProduto", refProduto);
		}
		public void SelectByrefProdutoGrupo(long refProdutoGrupo)
		{
			this.LoadFromSP("tblProdutoGrupos_SelectByrefProdutoGrupo", refProdutoGrupo);
		}
        public void SelectRowAll1()
        {
            this.LoadFromSP("tblProdutoGrupos_clist_SelectRowAll1");
        }

        public void SelectRowByGrupo(Int64 ID)
        {
            this.LoadFromSP("tblProdutoGrupos_clist_SelectRowByGrupo", ID);
        }

        public void SelectRowByProduto(Int64 ID)
        {
            this.LoadFromSP("tblProdutoGrupos_clist_SelectRowByProduto", ID);
        }
	}
}
