/*
 * Maps one returned direct-debit movement line, a debtor record with an amount and several
 * references, to and from the Sige3 database. Every list here runs in case-insensitive
 * alphabetical column order, so deleted comes first. Writes send thirteen positional values, with
 * ID appended on update. Reads take fifteen columns by ordinal, adding ID and UPD. FillProperties
 * and FillTypes describe the thirteen written columns in write order, and the list class hands a
 * processing ID or a reference to a stored procedure.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// A fresh instance holds empty strings, zero amounts and NotDeleted, never null strings, until
	/// loaded or set.
	/// </summary>
	[Serializable]
	public abstract class tblDebitosDirectosMovimentoRetorno : DBEntityBase<Sige3Database>
	{
        public tblDebitosDirectosMovimentoRetorno(Sige3Database Database) : base(Database) { }

        #region Propriedades
		private long _ID = 0;
		public override     long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

        private Deleteds _deleted = Deleteds.NotDeleted;
		public override     Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

        /// <summary>
        /// UPD starts at a fixed far-past date and is never sent by either write method; only reads
        /// change it.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
		public virtual     DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

        /// <summary>
        /// Reads fill USR and PC, but writes send Database.GetUSR() and Database.GetPC() instead of
        /// these fields.
        /// </summary>
        private long _USR = 0;
		public virtual     long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

        private long _PC = 0;
		public virtual     long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

        private string _Refer = "";
		public virtual     string Refer
		{
			get { return _Refer; }
			set { _Refer = value; }
		}

        private string _TipoReg = "";
		public virtual     string TipoReg
		{
			get { return _TipoReg; }
			set { _TipoReg = value; }
		}

        private string _TipoOperacao = "";
		public virtual     string TipoOperacao
		{
			get { return _TipoOperacao; }
			set { _TipoOperacao = value; }
		}

        private string _SituacaoConta = "";
		public virtual     string SituacaoConta
		{
			get { return _SituacaoConta; }
			set { _SituacaoConta = value; }
		}

        private string _SituacaoRegisto = "";
		public virtual     string SituacaoRegisto
		{
			get { return _SituacaoRegisto; }
			set { _SituacaoRegisto = value; }
		}

        private string _NIBDevedor = "";
		public virtual     string NIBDevedor
		{
			get { return _NIBDevedor; }
			set { _NIBDevedor = value; }
		}

        /// <summary>
        /// Importancia is the only decimal column. It is sent as is at parameter 1 and read with
        /// GetDecimal from column 2, so this class does no rounding or scaling.
        /// </summary>
        private decimal _Importancia = 0;
		public virtual     decimal Importancia
		{
			get { return _Importancia; }
			set { _Importancia = value; }
		}

        private string _RefEmpresa = "";
		public virtual     string RefEmpresa
		{
			get { return _RefEmpresa; }
			set { _RefEmpresa = value; }
		}

        private string _RefTransferencia = "";
		public virtual     string RefTransferencia
		{
			get { return _RefTransferencia; }
			set { _RefTransferencia = value; }
		}

        /// <summary>
        /// Written at parameter 4 and read from column 5 as a 64-bit integer.
        /// </summary>
        private long _refDebitoDirectoProcessamento = 0;
		public virtual     long refDebitoDirectoProcessamento
		{
			get { return _refDebitoDirectoProcessamento; }
			set { _refDebitoDirectoProcessamento = value; }
		}

        #endregion

        #region  FillParameters e InitFromReader
        /// <summary>
        /// Thirteen values by position, starting with deleted cast to int, with PC and USR taken
        /// from the Database; ID and UPD are not sent.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
			Parameters.Add((int) this.deleted);
			Parameters.Add(_Importancia);
			Parameters.Add(_NIBDevedor);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refDebitoDirectoProcessamento);
			Parameters.Add(_RefEmpresa);
			Parameters.Add(_Refer);
			Parameters.Add(_RefTransferencia);
			Parameters.Add(_SituacaoConta);
			Parameters.Add(_SituacaoRegisto);
			Parameters.Add(_TipoOperacao);
			Parameters.Add(_TipoReg);
			Parameters.Add(this.Database.GetUSR());
		}

        /// <summary>
        /// Same thirteen values in the insert's order, with ID appended as the 14th; a new column
        /// must go in at the same index in both methods and in FillProperties and FillTypes.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
			Parameters.Add((int) this.deleted);
			Parameters.Add(_Importancia);
			Parameters.Add(_NIBDevedor);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refDebitoDirectoProcessamento);
			Parameters.Add(_RefEmpresa);
			Parameters.Add(_Refer);
			Parameters.Add(_RefTransferencia);
			Parameters.Add(_SituacaoConta);
			Parameters.Add(_SituacaoRegisto);
			Parameters.Add(_TipoOperacao);
			Parameters.Add(_TipoReg);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(ID);
		}

        /// <summary>
        /// Reads by ordinal: ID is column 1, so every written field shifts up by one. For example,
        /// Importancia is parameter 1 but column 2, and TipoReg is parameter 11 but column 12. UPD
        /// and USR close the row at 13 and 14. It returns true unconditionally.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			// The stored integer is cast straight to Deleteds, so the enum numbering must match
			// the values in the table.
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_Importancia = dr.GetDecimal(2);
			_NIBDevedor = dr.GetString(3);
			_PC = dr.GetInt64(4);
			_refDebitoDirectoProcessamento = dr.GetInt64(5);
			_RefEmpresa = dr.GetString(6);
			_Refer = dr.GetString(7);
			_RefTransferencia = dr.GetString(8);
			_SituacaoConta = dr.GetString(9);
			_SituacaoRegisto = dr.GetString(10);
			_TipoOperacao = dr.GetString(11);
			_TipoReg = dr.GetString(12);
			_UPD = dr.GetDateTime(13);
			_USR = dr.GetInt64(14);
			return true;
		}
        #endregion

        #region GetList, FillProperties, FillTypes 

        /// <summary>
        /// Names in write-parameter order, one per sent value; FillTypes must give the matching
        /// type at each index.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Importancia");
            propriedades.Add("NIBDevedor");
            propriedades.Add("PC");
            propriedades.Add("refDebitoDirectoProcessamento");
            propriedades.Add("RefEmpresa");
            propriedades.Add("Refer");
            propriedades.Add("RefTransferencia");
            propriedades.Add("SituacaoConta");
            propriedades.Add("SituacaoRegisto");
            propriedades.Add("TipoOperacao");
            propriedades.Add("TipoReg");
            propriedades.Add("USR");
		}

        /// <summary>
        /// Index-aligned with FillProperties: Int32 for deleted, Decimal for Importancia, Int64 for
        /// PC, refDebitoDirectoProcessamento and USR, and String elsewhere.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Decimal));
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int64));
		}
        #endregion
	}


    [Serializable]
    public abstract class tblDebitosDirectosMovimentoRetornoList<T> : DBEntityListBase<T, Sige3Database> where T : tblDebitosDirectosMovimentoRetorno
	{
        public tblDebitosDirectosMovimentoRetornoList(Sige3Database Database) : base(Database) { }

		/// <summary>
		/// Hands the id as the only argument to the named stored procedure via LoadFromSP; the
		/// procedure decides which rows come back.
		/// </summary>
		public void SelectRowByProcessamento(Int64 id)
        {
			this.LoadFromSP("tblDebitosDirectosMovimentoRetorno_clist_SelectRowByProcessamento", id);
		}
	}
}
