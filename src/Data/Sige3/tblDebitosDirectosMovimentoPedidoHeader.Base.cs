/*
 * Maps one header row of a direct-debit "Pedido" movement to and from the Sige3 database, keeping
 * each column in a private field behind a virtual property. Writes go through FillParametersInsert
 * or FillParametersUpdate, which emit values in a fixed positional order. Reads go through
 * InitFromReader, which pulls columns by ordinal index, so the stored procedures and these methods
 * must agree on position. FillProperties and FillTypes describe the same written columns as
 * parallel name and type lists. The generic list class adds one query that hands a processing ID
 * to a stored procedure.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// A fresh instance holds empty strings, zeros and NotDeleted rather than nulls, so it can be
	/// written before every property has been set.
	/// </summary>
	[Serializable]
	public abstract class tblDebitosDirectosMovimentoPedidoHeader : DBEntityBase<Sige3Database>
	{
        public tblDebitosDirectosMovimentoPedidoHeader(Sige3Database Database) : base(Database) { }

        #region Propriedades
		private long _ID = 0;
		public override     long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

        /// <summary>
        /// UPD starts at a fixed far-past date and changes only through InitFromReader or the
        /// setter; neither write method sends it.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
		public virtual     DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

        /// <summary>
        /// USR and PC are filled by reads, but both write methods send Database.GetUSR() and
        /// Database.GetPC() in their place, so a value set on these properties is not what gets
        /// stored.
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
        /// DatPro is kept as raw text rather than a DateTime and is written and read without any
        /// conversion.
        /// </summary>
        private string _DatPro = "";
		public virtual     string DatPro
		{
			get { return _DatPro; }
			set { _DatPro = value; }
		}

        private string _RefOrd = "";
		public virtual     string RefOrd
		{
			get { return _RefOrd; }
			set { _RefOrd = value; }
		}

        /// <summary>
        /// Written at parameter index 5 and read from column 6, as a 64-bit integer in both
        /// directions.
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
        /// Sends 13 values by position, in case-insensitive alphabetical order of column name, with
        /// PC and USR taken from the Database. ID and UPD are not sent, so a new row's ID comes
        /// only from a later read.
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
        /// Sends the same 13 values in the same order as the insert, with ID appended as the 14th.
        /// A new column therefore has to go in at the same index here, in the insert, in
        /// FillProperties and in FillTypes.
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
        /// Reads by ordinal, so the select must return the write order with ID slotted in at 2 and
        /// UPD at 13. For example, Moeda is parameter 2 on write but column 3 here because ID comes
        /// before it. The method returns true unconditionally.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			_DatPro = dr.GetString(0);
			// deleted is stored as its integer value, so the Deleteds numbering has to stay in
			// step with the numbers already in the table.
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
        /// Gives the 13 written column names one for one in parameter order; FillTypes supplies the
        /// type at each same index.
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
        /// Index-aligned with FillProperties: deleted at 1 is Int32 because the enum is written as
        /// int, PC and refDebitoDirectoProcessamento at 4 and 5 and USR at 12 are Int64, and every
        /// other slot is String.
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


    /// <summary>
    /// Generic over any concrete header subclass T, adding a single query to DBEntityListBase.
    /// </summary>
    [Serializable]
    public abstract class tblDebitosDirectosMovimentoPedidoHeaderList<T> : DBEntityListBase<T, Sige3Database> where T : tblDebitosDirectosMovimentoPedidoHeader
	{
        public tblDebitosDirectosMovimentoPedidoHeaderList(Sige3Database Database) : base(Database) { }

        /// <summary>
        /// Passes the ID as the only argument to the named stored procedure through LoadFromSP;
        /// which rows come back is decided by that procedure.
        /// </summary>
        public void SelectRowByProcessamento(Int64 ID)
        {
            this.LoadFromSP("tblDebitosDirectosMovimentoPedidoHeader_clist_SelectRowByProcessamento", ID);
		}
	}
}
