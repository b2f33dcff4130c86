/*
 * Models sessions of handled money and the events recorded in them, each as an entity paired with
 * a list loader. tblMoneySession holds an integer State and references to a user and a document.
 * tblMoneySessionEvent points back to its session through refMoneySession and carries a
 * description and three decimal amounts. In both entities the insert and update parameters,
 * FillProperties and FillTypes share one alphabetical column order, and InitFromReader reads that
 * order with ID and UPD included. The list classes load sessions by document or user, and events
 * by session id.
 */
namespace QuabeLor.Data.Sige3
{
#region Resharper
// ReSharper disable All
#endregion

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;

    /// <summary>
    /// A session row; State is stored and read as a plain int.
    /// </summary>
    [Serializable]
    public abstract class tblMoneySession
        : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        private Deleteds _deleted = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
        private int _State = 0;
        private long _refUtilizador = 0;
        private long _refDocumento = 0;

        public tblMoneySession(Sige3Database Database) : base(Database) { }
        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
        public virtual DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value; }
        }
        public virtual long USR
        {
            get { return _USR; }
            set { _USR = value; }
        }
        public virtual long PC
        {
            get { return _PC; }
            set { _PC = value; }
        }
        public virtual int State
        {
            get { return _State; }
            set { _State = value; }
        }
        public virtual long refUtilizador
        {
            get { return _refUtilizador; }
            set { _refUtilizador = value; }
        }
        public virtual long refDocumento
        {
            get { return _refDocumento; }
            set { _refDocumento = value; }
        }
    #region FKs
    #endregion

        /// <summary>
        /// refDocumento and refUtilizador are added as raw longs without passing through
        /// SetReference, so a zero is sent as zero; PC and USR come from the Database.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(_refDocumento);
            Parameters.Add(_refUtilizador);
            Parameters.Add(_State);
            Parameters.Add(this.Database.GetUSR());
        }

        /// <summary>
        /// Same six values as the insert, then ID as the seventh to select the row.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(_refDocumento);
            Parameters.Add(_refUtilizador);
            Parameters.Add(_State);
            Parameters.Add(this.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Columns in alphabetical order: deleted 0, ID 1, PC 2, refDocumento 3, refUtilizador 4,
        /// State 5, UPD 6, USR 7.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._PC = dr.GetInt64(2);
            this._refDocumento = dr.GetInt64(3);
            this._refUtilizador = dr.GetInt64(4);
            this._State = dr.GetInt32(5);
            this._UPD = dr.GetDateTime(6);
            this._USR = dr.GetInt64(7);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refDocumento");
            propriedades.Add("refUtilizador");
            propriedades.Add("State");
            propriedades.Add("USR");
        }

        /// <summary>
        /// int for deleted, Int64 for PC and both references, int for State and Int64 for USR,
        /// matching FillProperties position by position.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(int));
            tipos.Add(typeof(Int64));
        }
    }

    /// <summary>
    /// One event within a money session, linked to it by refMoneySession.
    /// </summary>
    [Serializable]
    public abstract class tblMoneySessionEvent
        : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        private Deleteds _deleted = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
        private long _refMoneySession = 0;
        private string _Descricao = "";
        /// <summary>
        /// Valor, Notas and Moedas are stored independently; nothing here checks that Notas plus
        /// Moedas equals Valor.
        /// </summary>
        private decimal _Valor = 0;
        private decimal _Notas = 0;
        private decimal _Moedas = 0;

        public tblMoneySessionEvent(Sige3Database Database) : base(Database) { }
        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
        public virtual DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value; }
        }
        public virtual long USR
        {
            get { return _USR; }
            set { _USR = value; }
        }
        public virtual long PC
        {
            get { return _PC; }
            set { _PC = value; }
        }
        public virtual long refMoneySession
        {
            get { return _refMoneySession; }
            set { _refMoneySession = value; }
        }
        public virtual string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }
        public virtual decimal Valor
        {
            get { return _Valor; }
            set { _Valor = value; }
        }
        public virtual decimal Notas
        {
            get { return _Notas; }
            set { _Notas = value; }
        }
        public virtual decimal Moedas
        {
            get { return _Moedas; }
            set { _Moedas = value; }
        }
    #region FKs
    #endregion

        /// <summary>
        /// The order is deleted, Descricao, Moedas, Notas, PC, refMoneySession, USR, Valor, so
        /// Moedas precedes Notas and Valor comes last; because all three amounts are decimal,
        /// swapping two of them would store values in the wrong columns without any type error.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(_Descricao);
            Parameters.Add(_Moedas);
            Parameters.Add(_Notas);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(_refMoneySession);
            Parameters.Add(this.Database.GetUSR());
            Parameters.Add(_Valor);
        }

        /// <summary>
        /// The eight insert values, followed by ID as the ninth.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(_Descricao);
            Parameters.Add(_Moedas);
            Parameters.Add(_Notas);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(_refMoneySession);
            Parameters.Add(this.Database.GetUSR());
            Parameters.Add(_Valor);
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Ten ordinals: the eight saved columns plus ID at 2 and UPD at 7, all alphabetical, which
        /// puts Valor at 9.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._Descricao = dr.GetString(1);
            this._ID = dr.GetInt64(2);
            this._Moedas = dr.GetDecimal(3);
            this._Notas = dr.GetDecimal(4);
            this._PC = dr.GetInt64(5);
            this._refMoneySession = dr.GetInt64(6);
            this._UPD = dr.GetDateTime(7);
            this._USR = dr.GetInt64(8);
            this._Valor = dr.GetDecimal(9);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Descricao");
            propriedades.Add("Moedas");
            propriedades.Add("Notas");
            propriedades.Add("PC");
            propriedades.Add("refMoneySession");
            propriedades.Add("USR");
            propriedades.Add("Valor");
        }

        /// <summary>
        /// The three decimal entries sit at positions 2, 3 and 7, matching Moedas, Notas and Valor
        /// in FillProperties.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(decimal));
        }
    }

    /// <summary>
    /// Loads sessions, either all of them or filtered by a document or user id.
    /// </summary>
    [Serializable]
    public abstract class tblMoneySessionList<T>
        : DBEntityListBase<T, Sige3Database>
        where T : tblMoneySession
    {
        public tblMoneySessionList(Sige3Database Database) : base(Database) { }

        public void SelectRowAll1()
        {
            LoadFromSP("tblMoneySession_clist_SelectRowAll1");
        }
        /// <summary>
        /// ID here is the document reference, forwarded as the single argument.
        /// </summary>
        public void SelectRowByDocumento(long ID)
        {
            LoadFromSP("tblMoneySession_clist_SelectRowByDocumento", ID);
        }
        public void SelectRowByUtilizador(long ID)
        {
            LoadFromSP("tblMoneySession_clist_SelectRowByUtilizador", ID);
        }
    }

    /// <summary>
    /// Loads events, either all of them or those of a single session.
    /// </summary>
    [Serializable]
    public abstract class tblMoneySessionEventList<T>
        : DBEntityListBase<T, Sige3Database>
        where T : tblMoneySessionEvent
    {
        public tblMoneySessionEventList(Sige3Database Database) : base(Database) { }

        public void SelectRowAll1()
        {
            LoadFromSP("tblMoneySessionEvent_clist_SelectRowAll1");
        }
        public void SelectRowByMoneySession(long ID)
        {
            LoadFromSP("tblMoneySessionEvent_clist_SelectRowByMoneySession", ID);
        }
    }
}
