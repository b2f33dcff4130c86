/*
 * Maps one direct-debit processing row, made up of a name, a date and an integer type, to and from
 * the Sige3 database. Writes emit six positional parameters, with ID appended on update. Reads
 * take eight columns by ordinal, adding ID and UPD. Other entities in this namespace hold a
 * refDebitoDirectoProcessamento of the same long type as this ID. The list class adds no queries
 * of its own.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblDebitosDirectosMovimentoProcessamento : DBEntityBase<Sige3Database>
	{
        public tblDebitosDirectosMovimentoProcessamento(Sige3Database Database) : base(Database) { }

        #region Propriedades
		private long _ID = 0;
		public override     long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

        private DateTime _UPD = new DateTime(1800, 1, 1);
		public virtual     DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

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

        private string _Nome = "";
		public virtual     string Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}

        /// <summary>
        /// Data starts at the same fixed far-past default as UPD until it is set or loaded.
        /// </summary>
        private DateTime _Data = new DateTime(1800, 1, 1);
		public virtual     DateTime Data
		{
			get { return _Data; }
			set { _Data = value; }
		}

        /// <summary>
        /// Tipo is a plain Int32 with no enum mapping here; it is written at parameter 4 and read
        /// from column 5.
        /// </summary>
        private Int32 _Tipo = 0;
		public virtual     Int32 Tipo
		{
			get { return _Tipo; }
			set { _Tipo = value; }
		}
        #endregion

        #region  FillParameters e InitFromReader
        /// <summary>
        /// Only Data passes through GetValidDateTime before it is sent, so the stored value may
        /// differ from the field. The other values go as they are, with PC and USR taken from the
        /// Database.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int) this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_Tipo);
			Parameters.Add(this.Database.GetUSR());
		}

        /// <summary>
        /// Same six values as the insert, with ID as the seventh; both lists, FillProperties and
        /// FillTypes must keep one order.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int) this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_Tipo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(ID);
		}

        /// <summary>
        /// Ordinals 0 to 7 are Data, deleted, ID, Nome, PC, Tipo, UPD and USR. For example, Nome is
        /// parameter 2 on write but column 3 here because ID sits before it.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_Nome = dr.GetString(3);
			_PC = dr.GetInt64(4);
			_Tipo = dr.GetInt32(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}
        #endregion

        #region GetList, FillProperties, FillTypes 

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
		}

        /// <summary>
        /// Aligned with FillProperties: Data is DateTime, deleted and Tipo are Int32, and PC and
        /// USR are Int64.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
		}
        #endregion
	}


    [Serializable]
    public abstract class tblDebitosDirectosMovimentoProcessamentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblDebitosDirectosMovimentoProcessamento
	{
        public tblDebitosDirectosMovimentoProcessamentoList(Sige3Database Database) : base(Database) { }
	}
}
