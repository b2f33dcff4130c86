/*
 * Stores a dated record with a refProduto reference, a double Quant, decimal PrecoUnitario and
 * PrecoMedioCusto, Descricao and ExternalID text, an int Tipo, a refDocumentoLinha reference and a
 * refArmazem value, and lets the base class save and load it through override hooks. Insert
 * values, property names and types share one thirteen-entry order, update appends ID, and
 * InitFromReader reads fifteen columns by ordinal. PC and USR are sent from Database on each save,
 * not from the fields. A generic list type loads records through LoadFromSP by IDs, an ExternalID
 * string, or an ID with two dates.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblProdutoIO : DBEntityBase<Sige3Database>
    {
		#region Constructors

		public tblProdutoIO(Sige3Database Database) : base(Database) { }

		#endregion
        
		#region Fields

		private long _ID = 0;
		private Deleteds _deleted = 0;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refProduto = 0;
		/// <summary>
		/// Data starts at the same placeholder date as UPD, but unlike UPD it is sent on every
		/// save, through GetValidDateTime.
		/// </summary>
		private DateTime _Data = new DateTime(1800, 1, 1);
		private double _Quant = 0;
		private decimal _PrecoUnitario = 0;
		private string _Descricao = "";
		private long _refDocumentoLinha = 0;
		private string _ExternalID = "";
		private int _Tipo = 0;
		private decimal _PrecoMedioCusto = 0;
		private long _refArmazem = 0;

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
		public long ProdutoIOID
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

		public virtual DateTime Data
        {
			get { return _Data; }
			set { this._Data = value; }
        }

		public virtual double Quant
        {
			get { return _Quant; }
			set { this._Quant = value; }
        }

		public virtual decimal PrecoUnitario
        {
			get { return _PrecoUnitario; }
			set { this._PrecoUnitario = value; }
        }

		public virtual string Descricao
        {
			get { return _Descricao; }
			set { this._Descricao = value; }
        }

		public virtual long refDocumentoLinha
        {
			get { return _refDocumentoLinha; }
			set { this._refDocumentoLinha = value; }
        }

		public virtual string ExternalID
        {
			get { return _ExternalID; }
			set { this._ExternalID = value; }
        }

		public virtual int Tipo
        {
			get { return _Tipo; }
			set { this._Tipo = value; }
        }

		public virtual decimal PrecoMedioCusto
        {
			get { return _PrecoMedioCusto; }
			set { this._PrecoMedioCusto = value; }
        }

		public virtual long refArmazem
        {
			get { return _refArmazem; }
			set { this._refArmazem = value; }
        }
		#endregion


		#region Internal Methods - Data Access

		protected override void FillParametersInsert(List<Object> Parameters)
		{	
			// Data is the only value passed through GetValidDateTime and comes first, ahead of
			// deleted, so the thirteen positions start with a DateTime.
			Parameters.Add(this.GetValidDateTime(this._Data));
			Parameters.Add(this.deleted);
			Parameters.Add(this._Descricao);
			Parameters.Add(this._ExternalID);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._PrecoMedioCusto);
			Parameters.Add(this._PrecoUnitario);
			Parameters.Add(this._Quant);
			// refArmazem is added as a raw long, while refDocumentoLinha and refProduto below go
			// through SetReference.
			Parameters.Add(this._refArmazem);
			Parameters.Add(this.SetReference(this._refDocumentoLinha));
			Parameters.Add(this.SetReference(this._refProduto));
			Parameters.Add(this._Tipo);
			Parameters.Add(this.Database.GetUSR());
		}

        /// <summary>
        /// The same thirteen values as the insert, in the same order, then ID as the fourteenth.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
			Parameters.Add(this.GetValidDateTime(this._Data));
			Parameters.Add(this.deleted);
			Parameters.Add(this._Descricao);
			Parameters.Add(this._ExternalID);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._PrecoMedioCusto);
			Parameters.Add(this._PrecoUnitario);
			Parameters.Add(this._Quant);
			Parameters.Add(this._refArmazem);
			Parameters.Add(this.SetReference(this._refDocumentoLinha));
			Parameters.Add(this.SetReference(this._refProduto));
			Parameters.Add(this._Tipo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
        }

        /// <summary>
        /// Fifteen columns: ID at ordinal 7 between PrecoUnitario and Quant, UPD at 13; Data at 0
        /// is taken as read, with no GetValidDateTime step.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
		{
			this._Data = dr.GetDateTime(0);
			this._deleted	 = (Deleteds)dr.GetInt32(1);
			this._Descricao = dr.GetString(2);
			this._ExternalID = dr.GetString(3);
			this._PC = dr.GetInt64(4);
			this._PrecoMedioCusto = dr.GetDecimal(5);
			this._PrecoUnitario = dr.GetDecimal(6);
			this._ID	 = dr.GetInt64(7);
			// Quant is Double while both prices are Decimal; FillTypes declares them the same way.
			this._Quant = dr.GetDouble(8);
			this._refArmazem = dr.GetInt64(9);
			this._refDocumentoLinha = dr.GetInt64(10);
			this._refProduto = dr.GetInt64(11);
			this._Tipo = dr.GetInt32(12);
			this._UPD = dr.GetDateTime(13);
			this._USR = dr.GetInt64(14);
		
			return true;
		}
		/// <summary>
		/// Thirteen names, one per insert value; the ninth to eleventh are refArmazem,
		/// refDocumentoLinha and refProduto.
		/// </summary>
		protected override void FillProperties(List<String> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Descricao");
			propriedades.Add("ExternalID");
			propriedades.Add("PC");
			propriedades.Add("PrecoMedioCusto");
			propriedades.Add("PrecoUnitario");
			propriedades.Add("Quant");
			propriedades.Add("refArmazem");
			propriedades.Add("refDocumentoLinha");
			propriedades.Add("refProduto");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		}

		/// <summary>
		/// DateTime first for Data; the three Int64 entries from ninth to eleventh cover
		/// refArmazem, refDocumentoLinha and refProduto, and the Int32 twelfth is Tipo.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Decimal));
			tipos.Add(typeof(Decimal));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
		}

        #endregion


		#endregion //Business Methods
	}

	/// <summary>
	/// Abstract list of tblProdutoIO subclasses; each Select method passes its arguments to
	/// LoadFromSP in the order it declares them.
	/// </summary>
	[Serializable]
	public abstract class tblProdutoIOList<T> : DBEntityListBase<T, Sige3Database> where T : tblProdutoIO
	{
		public tblProdutoIOList(Sige3Database Database) : base(Database) { }
		public void SelectByrefProduto(long refProduto)
		{
			this.LoadFromSP("tblProdutoIO_SelectByrefProduto", refProduto);
		}
		public void SelectByrefDocumentoLinha(long refDocumentoLinha)
		{
			this.LoadFromSP("tblProdutoIO_SelectByrefDocumentoLinha", refDocumentoLinha);
		}
        /// <summary>
        /// ID goes before armazem; both are Int64.
        /// </summary>
        public void SelectByProdutoArmazem(Int64 ID, Int64 armazem)
        {
            this.LoadFromSP("tblProdutoIO_clist_SelectByProdutoArmazem", ID, armazem);
        }

        public void SelectRowAll1()
        {
            this.LoadFromSP("tblProdutoIO_clist_SelectRowAll1");
        }

        public void SelectRowByDocumento(Int64 ID)
        {
            this.LoadFromSP("tblProdutoIO_clist_SelectRowByDocumento", ID);
        }

        /// <summary>
        /// Takes one Int64 like SelectByrefDocumentoLinha but calls LoadFromSP with a different
        /// name.
        /// </summary>
        public void SelectRowByDocumntoLinha(Int64 ID)
        {
            this.LoadFromSP("tblProdutoIO_clist_SelectRowByDocumntoLinha", ID);
        }

        /// <summary>
        /// The ExternalID string is passed as given, with no trimming or empty check.
        /// </summary>
        public void SelectRowByExternalID(String ExternalID)
        {
            this.LoadFromSP("tblProdutoIO_clist_SelectRowByExternalID", ExternalID);
        }

        /// <summary>
        /// Sends ID, inicio, fim in that order; nothing here checks that inicio is before fim.
        /// </summary>
        public void SelectRowByFamiliaDatas(Int64 ID, DateTime inicio, DateTime fim)
        {
            this.LoadFromSP("tblProdutoIO_clist_SelectRowByFamiliaDatas", ID, inicio, fim);
        }

        /// <summary>
        /// Same argument order as SelectRowByFamiliaDatas: ID, inicio, fim.
        /// </summary>
        public void SelectRowByGrupoDatas(Int64 ID, DateTime inicio, DateTime fim)
        {
            this.LoadFromSP("tblProdutoIO_clist_SelectRowByGrupoDatas", ID, inicio, fim);
        }

        public void SelectRowByProduto(Int64 ID)
        {
            this.LoadFromSP("tblProdutoIO_clist_SelectRowByProduto", ID);
        }

        /// <summary>
        /// Same argument order as SelectRowByFamiliaDatas: ID, inicio, fim.
        /// </summary>
        public void SelectRowByProdutoDatas(Int64 ID, DateTime inicio, DateTime fim)
        {
            this.LoadFromSP("tblProdutoIO_clist_SelectRowByProdutoDatas", ID, inicio, fim);
        }

        /// <summary>
        /// Same argument order as SelectRowByFamiliaDatas: ID, inicio, fim.
        /// </summary>
        public void SelectRowBySectorIRSDatas(Int64 ID, DateTime inicio, DateTime fim)
        {
            this.LoadFromSP("tblProdutoIO_clist_SelectRowBySectorIRSDatas", ID, inicio, fim);
        }
	}
}
