/*
 * Maps the header row of a returned direct-debit file to and from the Sige3 database. Its columns,
 * positional parameter order and reader ordinals are identical to
 * tblDebitosDirectosMovimentoPedidoHeader, but it uses its own stored procedures. Writes send
 * thirteen values, with ID appended on update, and reads take fifteen columns that add ID and UPD.
 * The list class can load headers either by a processing ID or by the RefOrd text.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Fields start as empty strings, zeros and NotDeleted, so an unloaded instance has no null
	/// strings.
	/// </summary>
	[Serializable]
	public abstract class tblDebitosDirectosMovimentoRetornoHeader : DBEntityBase<Sige3Database>
	{
        public tblDebitosDirectosMovimentoRetornoHeader(Sige3Database Database) : base(Database) { }

        #region Propriedades
		private long _ID = 0;
		public override     long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

        /// <summary>
        /// UPD keeps its fixed far-past default until a read fills it; neither write method sends
        /// it.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
		public virtual     DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

        /// <summary>
        /// Reads fill USR and PC, but writes send Database.GetUSR() and Database.GetPC() instead,
        /// so setting these has no effect on the stored row.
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

        private Deleteds _deleted = Deleteds.NotDeleted;
		public override     Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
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

        private string _TipoOpe = "";
		public virtual     string TipoOpe
		{
			get { return _TipoOpe; }
			set { _TipoOpe = value; }
		}

        private string _SitCnt = "";
		public virtual     string SitCnt
		{
			get { return _SitCnt; }
			set { _SitCnt = value; }
		}

        private string _SitReg = "";
		public virtual     string SitReg
		{
			get { return _SitReg; }
			set { _SitReg = value; }
		}

        private string _NIBOrd = "";
		public virtual     string NIBOrd
		{
			get { return _NIBOrd; }
			set { _NIBOrd = value; }
		}

        private string _Moeda = "";
		public virtual     string Moeda
		{
			get { return _Moeda; }
			set { _Moeda = value; }
		}

        /// <summary>
        /// DatPro is plain text, passed through without date parsing in either direction.
        /// </summary>
        private string _DatPro = "";
		public virtual     string DatPro
		{
			get { return _DatPro; }
			set { _DatPro = value; }
		}

        /// <summary>
        /// RefOrd is written at parameter 7 and read from column 8; SelectByRefOrd takes a string
        /// of the same kind.
        /// </summary>
        private string _RefOrd = "";
		public virtual     string RefOrd
		{
			get { return _RefOrd; }
			set { _RefOrd = value; }
		}

        private long _refDebitoDirectoProcessamento = 0;
		public virtual     long refDebitoDirectoProcessamento
		{
			get { return _refDebitoDirectoProcessamento; }
			set { _refDebitoDirectoProcessamento = value; }
		}
        #endregion

        #region  FillParameters e InitFromReader
        /// <summary>
        /// Thirteen values in case-insensitive alphabetical column order, with deleted cast to int
        /// and PC and USR taken from the Database; ID and UPD are left out.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
			Parameters.Add(_DatPro);
			Parameters.Add((int) this.deleted);
			Parameters.Add(_Moeda);
			Parameters.Add(_NIBOrd);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refDebitoDirectoProcessamento);
			Parameters.Add(_Refer);
			Parameters.Add(_RefOrd);
			Parameters.Add(_SitCnt);
			Parameters.Add(_SitReg);
			Parameters.Add(_TipoOpe);
			Parameters.Add(_TipoReg);
			Parameters.Add(this.Database.GetUSR());
		}

        /// <summary>
        /// The insert's thirteen values in the same order, plus ID as the 14th; keep this, the
        /// insert, FillProperties and FillTypes in step when columns change.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
			Parameters.Add(_DatPro);
			Parameters.Add((int) this.deleted);
			Parameters.Add(_Moeda);
			Parameters.Add(_NIBOrd);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refDebitoDirectoProcessamento);
			Parameters.Add(_Refer);
			Parameters.Add(_RefOrd);
			Parameters.Add(_SitCnt);
			Parameters.Add(_SitReg);
			Parameters.Add(_TipoOpe);
			Parameters.Add(_TipoReg);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(ID);
		}

        /// <summary>
        /// Ordinals must match the select exactly: ID at 2 and UPD at 13 sit among the written
        /// fields. For example, Moeda is parameter 2 but column 3, and TipoReg is 11 versus 12. It
        /// always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			_DatPro = dr.GetString(0);
			// The integer column is cast straight to Deleteds, so stored values must match the
			// enum numbering.
			_deleted = (Deleteds) dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_Moeda = dr.GetString(3);
			_NIBOrd = dr.GetString(4);
			_PC = dr.GetInt64(5);
			_refDebitoDirectoProcessamento = dr.GetInt64(6);
			_Refer = dr.GetString(7);
			_RefOrd = dr.GetString(8);
			_SitCnt = dr.GetString(9);
			_SitReg = dr.GetString(10);
			_TipoOpe = dr.GetString(11);
			_TipoReg = dr.GetString(12);
			_UPD = dr.GetDateTime(13);
			_USR = dr.GetInt64(14);
			return true;
		}
        #endregion

        #region GetList, FillProperties, FillTypes 

        /// <summary>
        /// One name per written parameter, in FillParametersInsert order.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("DatPro");
            propriedades.Add("deleted");
            propriedades.Add("Moeda");
            propriedades.Add("NIBOrd");
            propriedades.Add("PC");
            propriedades.Add("refDebitoDirectoProcessamento");
            propriedades.Add("Refer");
            propriedades.Add("RefOrd");
            propriedades.Add("SitCnt");
            propriedades.Add("SitReg");
            propriedades.Add("TipoOpe");
            propriedades.Add("TipoReg");
            propriedades.Add("USR");
		}

        /// <summary>
        /// Index-aligned with FillProperties: Int32 for deleted at 1, Int64 for PC and
        /// refDebitoDirectoProcessamento at 4 and 5 and for USR at 12, and String for the rest.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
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
    public abstract class tblDebitosDirectosMovimentoRetornoHeaderList<T> : DBEntityListBase<T, Sige3Database> where T : tblDebitosDirectosMovimentoRetornoHeader
	{
        public tblDebitosDirectosMovimentoRetornoHeaderList(Sige3Database Database) : base(Database) { }

		/// <summary>
		/// Passes refOrd as the only stored-procedure argument through LoadFromSP; matching and row
		/// selection are left to the procedure.
		/// </summary>
		public void SelectByRefOrd(string refOrd)
        {
			this.LoadFromSP("tblDebitosDirectosMovimentoRetornoHeader_clist_SelectByRefOrd", refOrd);
		}

		/// <summary>
		/// Same pattern with a processing id as the sole argument.
		/// </summary>
		public void SelectRowByProcessamento(Int64 id)
        {
			this.LoadFromSP("tblDebitosDirectosMovimentoRetornoHeader_clist_SelectRowByProcessamento", id);
		}
	}
}
