/*
 * Stores a record with references refProduto and refFornecedor and a decimal Preco, and lets the
 * base class save and load it through override hooks. Insert values, property names and types
 * share one order, with update adding ID last, and InitFromReader reads a row back by ordinal. PC
 * and USR are sent from Database on each save, not from the fields.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblProdutoFornecedor : DBEntityBase<Sige3Database>
    {
		#region Constructors

		public tblProdutoFornecedor(Sige3Database Database) : base(Database) { }

		#endregion
        
		#region Fields

		private long _ID = 0;
		private Deleteds _deleted = 0;
		/// <summary>
		/// UPD holds a placeholder date until a row is read or a caller sets it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refProduto = 0;
		private long _refFornecedor = 0;
		private decimal _Preco = 0;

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
		public long ProdutoFornecedorID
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

		public virtual long refFornecedor
        {
			get { return _refFornecedor; }
			set { this._refFornecedor = value; }
        }

		public virtual decimal Preco
        {
			get { return _Preco; }
			set { this._Preco = value; }
        }
		#endregion


		#region Internal Methods - Data Access

		/// <summary>
		/// Order is deleted, PC, Preco, refFornecedor, refProduto, USR, so the references appear in
		/// the reverse of their field order; FillProperties and FillTypes match position for
		/// position.
		/// </summary>
		protected override void FillParametersInsert(List<Object> Parameters)
		{	
			Parameters.Add(this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._Preco);
			Parameters.Add(this.SetReference(this._refFornecedor));
			Parameters.Add(this.SetReference(this._refProduto));
			Parameters.Add(this.Database.GetUSR());
		}

        protected override void FillParametersUpdate(List<object> Parameters)
        {
			Parameters.Add(this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._Preco);
			Parameters.Add(this.SetReference(this._refFornecedor));
			Parameters.Add(this.SetReference(this._refProduto));
			Parameters.Add(this.Database.GetUSR());
			// ID is appended as the seventh value.
			Parameters.Add(this.ID);
        }

        /// <summary>
        /// ID is read from ordinal 3, between Preco and refFornecedor, and UPD from 6; both are
        /// read here but never written by the parameter methods.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
		{
			this._deleted	 = (Deleteds)dr.GetInt32(0);
			this._PC = dr.GetInt64(1);
			this._Preco = dr.GetDecimal(2);
			this._ID	 = dr.GetInt64(3);
			this._refFornecedor = dr.GetInt64(4);
			this._refProduto = dr.GetInt64(5);
			this._UPD = dr.GetDateTime(6);
			this._USR = dr.GetInt64(7);
		
			return true;
		}
		protected override void FillProperties(List<String> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("Preco");
			propriedades.Add("refFornecedor");
			propriedades.Add("refProduto");
			propriedades.Add("USR");
		}

		/// <summary>
		/// The third entry, Decimal, is Preco, as in the insert order.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Decimal));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}

        #endregion


		#endregion //Business Methods
	}
}
