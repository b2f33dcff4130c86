/*
 * Stores a record with two references, refProduto and refProdutoComponente, and a double Quant,
 * and lets the base class save and load it through override hooks. The insert values, update
 * values, property names and types are built in one shared order, with update adding ID at the
 * end, while InitFromReader copies a row back by ordinal. PC and USR are written from Database on
 * each save, so the fields of those names only hold what was read or assigned. A generic list type
 * loads such records.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblProdutoComposto : DBEntityBase<Sige3Database>
    {
		#region Constructors

		public tblProdutoComposto(Sige3Database Database) : base(Database) { }

		#endregion
        
		#region Fields

		private long _ID = 0;
		private Deleteds _deleted = 0;
		/// <summary>
		/// UPD starts at a fixed placeholder date and is never sent by the parameter methods; only
		/// InitFromReader or a caller changes it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refProduto = 0;
		private long _refProdutoComponente = 0;
		private double _Quant = 0;

		#endregion

		#region Business Methods
        
		#region Properties

        public override long ID
		{
			get { return _ID; }
			set { this._ID = value; }
        }

		/// <summary>
		/// A second name for ID; both read and write the same _ID field.
		/// </summary>
		public long ProdutoCompostoID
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

		public virtual long refProdutoComponente
        {
			get { return _refProdutoComponente; }
			set { this._refProdutoComponente = value; }
        }

		public virtual double Quant
        {
			get { return _Quant; }
			set { this._Quant = value; }
        }
		#endregion


		#region Internal Methods - Data Access

		/// <summary>
		/// Order is deleted, PC, Quant, refProduto, refProdutoComponente, USR; FillProperties and
		/// FillTypes list the same six in the same positions, e.g. Quant is third, and Double, in
		/// all three.
		/// </summary>
		protected override void FillParametersInsert(List<Object> Parameters)
		{	
			Parameters.Add(this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._Quant);
			Parameters.Add(this.SetReference(this._refProduto));
			Parameters.Add(this.SetReference(this._refProdutoComponente));
			Parameters.Add(this.Database.GetUSR());
		}

        protected override void FillParametersUpdate(List<object> Parameters)
        {
			Parameters.Add(this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._Quant);
			Parameters.Add(this.SetReference(this._refProduto));
			Parameters.Add(this.SetReference(this._refProdutoComponente));
			Parameters.Add(this.Database.GetUSR());
			// ID is the seventh and last value.
			Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads by ordinal: ID comes from 2, between PC and Quant, and UPD from 6, so each row set
        /// loaded here must keep this column order.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
		{
			// deleted arrives as Int32 and is cast to Deleteds, matching the Int32 entry in
			// FillTypes.
			this._deleted	 = (Deleteds)dr.GetInt32(0);
			this._PC = dr.GetInt64(1);
			this._ID	 = dr.GetInt64(2);
			this._Quant = dr.GetDouble(3);
			this._refProduto = dr.GetInt64(4);
			this._refProdutoComponente = dr.GetInt64(5);
			this._UPD = dr.GetDateTime(6);
			this._USR = dr.GetInt64(7);
		
			return true;
		}
		protected override void FillProperties(List<String> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("Quant");
			propriedades.Add("refProduto");
			propriedades.Add("refProdutoComponente");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}

        #endregion


		#endregion //Business Methods
	}

	/// <summary>
	/// Abstract list of tblProdutoComposto subclasses; each Select method calls LoadFromSP with a
	/// fixed name and its argument, if any.
	/// </summary>
	[Serializable]
	public abstract class tblProdutoCompostoList<T> : DBEntityListBase<T, Sige3Database> where T : tblProdutoComposto
	{
		public tblProdutoCompostoList(Sige3Database Database) : base(Database) { }

		public void SelectByrefProduto(long refProduto)
		{
			this.LoadFromSP("tblProdutoComposto_SelectByrefProduto", refProduto);
		}
		public void SelectByrefProdutoComponente(long refProdutoComponente)
		{
			this.LoadFromSP("tblProdutoComposto_SelectByrefProdutoComponente", refProdutoComponente);
		}
        public void SelectRowAll1()
        {
            this.LoadFromSP("tblProdutoComposto_clist_SelectRowAll1");
        }

        public void SelectRowByComponente(Int64 ID)
        {
            this.LoadFromSP("tblProdutoComposto_clist_SelectRowByComponente", ID);
        }

        public void SelectRowByComposto(Int64 CompostoID)
        {
            this.LoadFromSP("tblProdutoComposto_clist_SelectRowByComposto", CompostoID);
        }
	}
}
