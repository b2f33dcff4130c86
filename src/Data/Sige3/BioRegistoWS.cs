/*
 * Maps one table row onto an abstract entity derived from DBEntityBase. Private fields hold the
 * row and plain virtual properties expose them, while five overrides give the base what it needs
 * to read and write. InitFromReader copies twenty reader columns into the fields. FillProperties,
 * FillTypes and FillParametersInsert/Update describe eighteen writable columns in one shared
 * order. ID and UPD are read but never sent as ordinary parameters, and PC and USR are sent from
 * the database object rather than from the fields.
 */
using System;
using QuabeLor;

namespace QuabeLor.Data.Sige3
{
    [System.Serializable()]
    public abstract class BioRegistoWS : DBEntityBase<Sige3Database>
    {
        /// <summary>
        /// _ID stays 0 until InitFromReader fills it or a caller sets ID; FillParametersUpdate
        /// sends it as the last parameter.
        /// </summary>
        private long _ID = 0;
        private Deleteds _deleted = 0;
        /// <summary>
        /// Every DateTime field starts at 1 January 1800 rather than DateTime.MinValue, and on
        /// writes each one passes through GetValidDateTime before being sent.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// _USR and _PC are filled only by InitFromReader or the setters. Writes ignore them and
        /// send Database.GetUSR() and Database.GetPC() instead, so setting USR or PC does not
        /// change what is stored.
        /// </summary>
        private long _USR = 0;
        private long _PC = 0;
        private long _refBioTerminal = 0;
        private DateTime _DataInicio = new DateTime(1800, 1, 1);
        private DateTime _DataFim = new DateTime(1800, 1, 1);
        private int _Tipo = 0;
        private bool _Seg = false;
        private bool _Ter = false;
        private bool _Qua = false;
        private bool _Qui = false;
        private bool _Sex = false;
        private bool _Sab = false;
        private bool _Dom = false;
        private bool _Processado = false;
        private DateTime _Data = new DateTime(1800, 1, 1);
        private DateTime _DataProcessamento = new DateTime(1800, 1, 1);
        private bool _Feriado = false;

        public BioRegistoWS(Sige3Database Database)
            : base(Database)
        { }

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

        /// <summary>
        /// UPD is loaded from reader column 18 but appears in no parameter list, so a value set
        /// here is not written.
        /// </summary>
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

        public virtual long refBioTerminal
        {
            get { return _refBioTerminal; }
            set { _refBioTerminal = value; }
        }

        public virtual DateTime DataInicio
        {
            get { return _DataInicio; }
            set { _DataInicio = value; }
        }

        public virtual DateTime DataFim
        {
            get { return _DataFim; }
            set { _DataFim = value; }
        }

        public virtual int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        public virtual bool Seg
        {
            get { return _Seg; }
            set { _Seg = value; }
        }

        public virtual bool Ter
        {
            get { return _Ter; }
            set { _Ter = value; }
        }

        public virtual bool Qua
        {
            get { return _Qua; }
            set { _Qua = value; }
        }

        public virtual bool Qui
        {
            get { return _Qui; }
            set { _Qui = value; }
        }

        public virtual bool Sex
        {
            get { return _Sex; }
            set { _Sex = value; }
        }

        public virtual bool Sab
        {
            get { return _Sab; }
            set { _Sab = value; }
        }

        public virtual bool Dom
        {
            get { return _Dom; }
            set { _Dom = value; }
        }

        public virtual bool Processado
        {
            get { return _Processado; }
            set { _Processado = value; }
        }

        public virtual DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        public virtual DateTime DataProcessamento
        {
            get { return _DataProcessamento; }
            set { _DataProcessamento = value; }
        }

        public virtual bool Feriado
        {
            get { return _Feriado; }
            set { _Feriado = value; }
        }

        /// <summary>
        /// Builds the insert argument list: eighteen values in the same order as the names in
        /// FillProperties and the types in FillTypes. That order is alphabetical by column name,
        /// ignoring case (Data, DataFim, DataInicio, ... Tipo, USR). Adding or moving a column
        /// means changing all four methods together, plus InitFromReader.
        /// </summary>
        protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add(GetValidDateTime(_DataFim));
            Parameters.Add(GetValidDateTime(_DataInicio));
            Parameters.Add(GetValidDateTime(_DataProcessamento));
            Parameters.Add(deleted);
            Parameters.Add(_Dom);
            Parameters.Add(_Feriado);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Processado);
            Parameters.Add(_Qua);
            Parameters.Add(_Qui);
            Parameters.Add(_refBioTerminal);
            Parameters.Add(_Sab);
            Parameters.Add(_Seg);
            Parameters.Add(_Sex);
            Parameters.Add(_Ter);
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Sends the same eighteen values as the insert list, followed by ID as a nineteenth
        /// parameter. The row is identified by whatever ID holds when the list is built; for an
        /// entity never loaded or assigned, that is 0.
        /// </summary>
        protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add(GetValidDateTime(_DataFim));
            Parameters.Add(GetValidDateTime(_DataInicio));
            Parameters.Add(GetValidDateTime(_DataProcessamento));
            Parameters.Add(deleted);
            Parameters.Add(_Dom);
            Parameters.Add(_Feriado);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Processado);
            Parameters.Add(_Qua);
            Parameters.Add(_Qui);
            Parameters.Add(_refBioTerminal);
            Parameters.Add(_Sab);
            Parameters.Add(_Seg);
            Parameters.Add(_Sex);
            Parameters.Add(_Ter);
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
        }

        /// <summary>
        /// Reads by ordinal, so the result set must list all twenty columns alphabetically. ID
        /// lands at 7 and UPD at 18 among the writable ones, shifting each later index. For
        /// example, PC is parameter 7 but reader column 8. deleted is read as Int32 and cast to
        /// Deleteds, no column is checked for null before its getter runs, and the method always
        /// returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Data = dr.GetDateTime(0);
            _DataFim = dr.GetDateTime(1);
            _DataInicio = dr.GetDateTime(2);
            _DataProcessamento = dr.GetDateTime(3);
            _deleted = (Deleteds)dr.GetInt32(4);
            _Dom = dr.GetBoolean(5);
            _Feriado = dr.GetBoolean(6);
            _ID = dr.GetInt64(7);
            _PC = dr.GetInt64(8);
            _Processado = dr.GetBoolean(9);
            _Qua = dr.GetBoolean(10);
            _Qui = dr.GetBoolean(11);
            _refBioTerminal = dr.GetInt64(12);
            _Sab = dr.GetBoolean(13);
            _Seg = dr.GetBoolean(14);
            _Sex = dr.GetBoolean(15);
            _Ter = dr.GetBoolean(16);
            _Tipo = dr.GetInt32(17);
            _UPD = dr.GetDateTime(18);
            _USR = dr.GetInt64(19);
            return true;
        }

        /// <summary>
        /// Lists column names for the writable fields in parameter order; ID and UPD are absent
        /// because the parameter builders do not carry them.
        /// </summary>
        protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("DataFim");
            propriedades.Add("DataInicio");
            propriedades.Add("DataProcessamento");
            propriedades.Add("deleted");
            propriedades.Add("Dom");
            propriedades.Add("Feriado");
            propriedades.Add("PC");
            propriedades.Add("Processado");
            propriedades.Add("Qua");
            propriedades.Add("Qui");
            propriedades.Add("refBioTerminal");
            propriedades.Add("Sab");
            propriedades.Add("Seg");
            propriedades.Add("Sex");
            propriedades.Add("Ter");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Gives one type per name in FillProperties, matched by position: four DateTime, then int
        /// for deleted (matching the Int32 read in InitFromReader), then the bool, long and int
        /// columns, 18 entries in total.
        /// </summary>
        protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos)
        {
            tipos.Add(typeof(System.DateTime));
            tipos.Add(typeof(System.DateTime));
            tipos.Add(typeof(System.DateTime));
            tipos.Add(typeof(System.DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(long));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(long));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
        }
    }
}
