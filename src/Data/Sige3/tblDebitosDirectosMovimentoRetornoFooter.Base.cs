/*
 * Maps the footer row of a returned direct-debit file to and from the Sige3 database: register
 * type, operation and status, plus a total count and an amount both kept as text. Ten values are
 * written by position, with ID appended on update. Twelve columns are read back by ordinal, in
 * case-insensitive alphabetical column order. FillProperties and FillTypes describe the ten
 * written columns in the same order. The list class passes a processing ID to a stored procedure.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// A fresh instance has empty strings, zeros and NotDeleted, so it can be written before all
	/// properties are set.
	/// </summary>
	[Serializable]
	public abstract class tblDebitosDirectosMovimentoRetornoFooter : DBEntityBase<Sige3Database>
	{
        public tblDebitosDirectosMovimentoRetornoFooter(Sige3Database Database) : base(Database) { }

        #region Propriedades
		private long _ID = 0;
		public override     long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

        /// <summary>
        /// UPD keeps its fixed far-past default until a read fills it; no write method sends it.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
		public virtual     DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

        /// <summary>
        /// USR and PC come back from reads, but writes use Database.GetUSR() and Database.GetPC()
        /// rather than these fields.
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

        private string _SitReg = "";
		public virtual     string SitReg
		{
			get { return _SitReg; }
			set { _SitReg = value; }
		}

        /// <summary>
        /// TotReg and Montan are strings, not numbers, and are written and read as text, so any sum
        /// or comparison on them needs parsing by the caller.
        /// </summary>
        private string _TotReg = "";
		public virtual     string TotReg
		{
			get { return _TotReg; }
			set { _TotReg = value; }
		}

        private string _Montan = "";
		public virtual     string Montan
		{
			get { return _Montan; }
			set { _Montan = value; }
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
        /// Ten values by position: deleted as int, Montan, PC, refDebitoDirectoProcessamento,
        /// Refer, SitReg, TipoOpe, TipoReg, TotReg and USR, with PC and USR taken from the
        /// Database.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
			Parameters.Add((int) this.deleted);
			Parameters.Add(_Montan);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refDebitoDirectoProcessamento);
			Parameters.Add(_Refer);
			Parameters.Add(_SitReg);
			Parameters.Add(_TipoOpe);
			Parameters.Add(_TipoReg);
			Parameters.Add(_TotReg);
			Parameters.Add(this.Database.GetUSR());
		}

        /// <summary>
        /// Same ten values as the insert, with ID appended as the eleventh.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
			Parameters.Add((int) this.deleted);
			Parameters.Add(_Montan);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refDebitoDirectoProcessamento);
			Parameters.Add(_Refer);
			Parameters.Add(_SitReg);
			Parameters.Add(_TipoOpe);
			Parameters.Add(_TipoReg);
			Parameters.Add(_TotReg);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(ID);
		}

        /// <summary>
        /// ID occupies column 1, so each written field sits one ordinal higher than its parameter.
        /// For example, Montan is parameter 1 but column 2, and TotReg is 8 versus 9. UPD and USR
        /// follow at 10 and 11.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			// The stored integer is cast directly to Deleteds, so the enum numbering must match
			// the stored values.
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_Montan = dr.GetString(2);
			_PC = dr.GetInt64(3);
			_refDebitoDirectoProcessamento = dr.GetInt64(4);
			_Refer = dr.GetString(5);
			_SitReg = dr.GetString(6);
			_TipoOpe = dr.GetString(7);
			_TipoReg = dr.GetString(8);
			_TotReg = dr.GetString(9);
			_UPD = dr.GetDateTime(10);
			_USR = dr.GetInt64(11);
			return true;
		}
        #endregion

        #region GetList, FillProperties, FillTypes 

        /// <summary>
        /// One name per written parameter, in the same order as FillParametersInsert.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Montan");
            propriedades.Add("PC");
            propriedades.Add("refDebitoDirectoProcessamento");
            propriedades.Add("Refer");
            propriedades.Add("SitReg");
            propriedades.Add("TipoOpe");
            propriedades.Add("TipoReg");
            propriedades.Add("TotReg");
            propriedades.Add("USR");
		}

        /// <summary>
        /// Aligned with FillProperties: Int32 for deleted, Int64 for PC,
        /// refDebitoDirectoProcessamento and USR, and String for the rest, including Montan and
        /// TotReg.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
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
    public abstract class tblDebitosDirectosMovimentoRetornoFooterList<T> : DBEntityListBase<T, Sige3Database> where T : tblDebitosDirectosMovimentoRetornoFooter
	{
        public tblDebitosDirectosMovimentoRetornoFooterList(Sige3Database Database) : base(Database) { }

		/// <summary>
		/// Hands the id as the only stored-procedure argument through LoadFromSP; the procedure
		/// decides the rows returned.
		/// </summary>
		public void SelectRowByProcessamento(Int64 id)
        {
			this.LoadFromSP("tblDebitosDirectosMovimentoRetornoFooter_clist_SelectRowByProcessamento", id);
		}
	}
}
