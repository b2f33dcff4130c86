/*
 * Stores a record with two references, a decimal Preco, and a MultaActiva flag with a decimal
 * MultaPreco, and lets the base class save and load it through override hooks. Insert values,
 * property names and types share one order, update adds ID last, and InitFromReader reads a row
 * back by ordinal. PC and USR are written from Database on each save rather than from the fields
 * of those names.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblProdutoEscalao : DBEntityBase<Sige3Database>
    {
		#region Constructors

		public tblProdutoEscalao(Sige3Database Database) : base(Database) { }

		#endregion
        
		#region Fields

		private long _ID = 0;
		private Deleteds _deleted = 0;
		private decimal _Preco = 0;
		/// <summary>
		/// MultaActiva and MultaPreco are kept and sent independently; neither setter changes the
		/// other.
		/// </summary>
		private bool _MultaActiva = false;
		private decimal _MultaPreco = 0;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refProduto = 0;
		private long _refEscalao = 0;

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
		public long ProdutoEscalaoID
		{
			get { return _ID; }
			set { this._ID = value; }
		}		

		public override Deleteds deleted
        {
			get { return _deleted; }
			set { this._deleted = value; }
        }

		public virtual decimal Preco
        {
			get { return _Preco; }
			set { this._Preco = value; }
        }

		public virtual bool MultaActiva
        {
			get { return _MultaActiva; }
			set { this._MultaActiva = value; }
        }

		public virtual decimal MultaPreco
        {
			get { return _MultaPreco; }
			set { this._MultaPreco = value; }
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

		public virtual long refEscalao
        {
			get { return _refEscalao; }
			set { this._refEscalao = value; }
        }
		#endregion


		#region Internal Methods - Data Access

		/// <summary>
		/// Order is deleted, MultaActiva, MultaPreco, PC, Preco, refEscalao, refProduto, USR;
		/// refEscalao precedes refProduto here, the reverse of the field order, and FillProperties
		/// and FillTypes match these eight positions.
		/// </summary>
		protected override void FillParametersInsert(List<Object> Parameters)
		{	
			Parameters.Add(this.deleted);
			Parameters.Add(this._MultaActiva);
			Parameters.Add(this._MultaPreco);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._Preco);
			Parameters.Add(this.SetReference(this._refEscalao));
			Parameters.Add(this.SetReference(this._refProduto));
			Parameters.Add(this.Database.GetUSR());
		}

        protected override void FillParametersUpdate(List<object> Parameters)
        {
			Parameters.Add(this.deleted);
			Parameters.Add(this._MultaActiva);
			Parameters.Add(this._MultaPreco);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._Preco);
			Parameters.Add(this.SetReference(this._refEscalao));
			Parameters.Add(this.SetReference(this._refProduto));
			Parameters.Add(this.Database.GetUSR());
			// ID is the ninth and last value.
			Parameters.Add(this.ID);
        }

        /// <summary>
        /// ID is read from ordinal 5, after Preco, and UPD from 8, so each row set loaded here must
        /// keep this column order.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
		{
			this._deleted	 = (Deleteds)dr.GetInt32(0);
			// MultaActiva is read as Boolean and both prices as Decimal, as FillTypes declares
			// them.
			this._MultaActiva = dr.GetBoolean(1);
			this._MultaPreco = dr.GetDecimal(2);
			this._PC = dr.GetInt64(3);
			this._Preco = dr.GetDecimal(4);
			this._ID	 = dr.GetInt64(5);
			this._refEscalao = dr.GetInt64(6);
			this._refProduto = dr.GetInt64(7);
			this._UPD = dr.GetDateTime(8);
			this._USR = dr.GetInt64(9);
		
			return true;
		}
		protected override void FillProperties(List<String> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("MultaActiva");
			propriedades.Add("MultaPreco");
			propriedades.Add("PC");
			propriedades.Add("Preco");
			propriedades.Add("refEscalao");
			propriedades.Add("refProduto");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Eight types in FillProperties order; e.g. the fifth, Decimal, is Preco.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Decimal));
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
