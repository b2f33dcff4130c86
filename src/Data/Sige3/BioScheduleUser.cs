/*
 * Entity holding refUtilizador, refSchedule and refBioTerminal with a DataInicio/DataFim pair,
 * following the same DBEntityBase pattern as the other entities here. InitFromReader loads ten
 * columns by ordinal. FillProperties, FillTypes and the parameter builders share one alphabetical
 * order of eight writable columns. UPD is never written, ID is appended only for updates, and PC
 * and USR come from Database when writing.
 */
using System;
using QuabeLor;

namespace QuabeLor.Data.Sige3
{
    [System.Serializable()]
    public abstract class BioScheduleUser : DBEntityBase<Sige3Database>
    {
        /// <summary>
        /// ID stays 0 until loaded or set; it is sent only as the last update parameter.
        /// </summary>
        private long _ID = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// _USR and _PC are overwritten by InitFromReader but ignored on writes, where
        /// Database.GetUSR() and Database.GetPC() are used instead.
        /// </summary>
        private long _USR = 0;
        private long _PC = 0;
        private Deleteds _deleted = 0;
        private long _refSchedule = 0;
        private long _refUtilizador = 0;
        /// <summary>
        /// Both dates start at 1 January 1800 and are sent through GetValidDateTime. DataFim is
        /// listed before DataInicio in every Fill method because of the alphabetical column order.
        /// </summary>
        private DateTime _DataInicio = new DateTime(1800, 1, 1);
        private DateTime _DataFim = new DateTime(1800, 1, 1);
        private long _refBioTerminal = 0;

        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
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

        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        public virtual long refSchedule
        {
            get { return _refSchedule; }
            set { _refSchedule = value; }
        }

        public virtual long refUtilizador
        {
            get { return _refUtilizador; }
            set { _refUtilizador = value; }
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

        public virtual long refBioTerminal
        {
            get { return _refBioTerminal; }
            set { _refBioTerminal = value; }
        }

        /// <summary>
        /// Only forwards the database object to DBEntityBase; the parameter builders later reach it
        /// through Database.
        /// </summary>
        public BioScheduleUser(Sige3Database Database)
            : base(Database)
        { }
        
        /// <summary>
        /// Sends eight insert values: DataFim, DataInicio, deleted, PC, refBioTerminal,
        /// refSchedule, refUtilizador, USR, matched by position with FillProperties and FillTypes.
        /// </summary>
        protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_DataFim));
            Parameters.Add(GetValidDateTime(_DataInicio));
            Parameters.Add(deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refBioTerminal);
            Parameters.Add(_refSchedule);
            Parameters.Add(_refUtilizador);
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Sends the insert values followed by ID as the ninth entry.
        /// </summary>
        protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_DataFim));
            Parameters.Add(GetValidDateTime(_DataInicio));
            Parameters.Add(deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refBioTerminal);
            Parameters.Add(_refSchedule);
            Parameters.Add(_refUtilizador);
            Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
        }

        /// <summary>
        /// Reads ten ordinals, with ID at 3 after deleted and UPD at 8 before USR; for example,
        /// refBioTerminal is parameter 4 but reader column 5. The method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _DataFim = dr.GetDateTime(0);
            _DataInicio = dr.GetDateTime(1);
            _deleted = (Deleteds)dr.GetInt32(2);
            _ID = dr.GetInt64(3);
            _PC = dr.GetInt64(4);
            _refBioTerminal = dr.GetInt64(5);
            _refSchedule = dr.GetInt64(6);
            _refUtilizador = dr.GetInt64(7);
            _UPD = dr.GetDateTime(8);
            _USR = dr.GetInt64(9);
            return true;
        }
        

        protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
        {
            propriedades.Add("DataFim");
            propriedades.Add("DataInicio");
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refBioTerminal");
            propriedades.Add("refSchedule");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Gives DateTime twice for the two dates, int for deleted, then long for PC, the three
        /// references and USR.
        /// </summary>
        protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos)
        {
            tipos.Add(typeof(System.DateTime));
            tipos.Add(typeof(System.DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

    }
}
