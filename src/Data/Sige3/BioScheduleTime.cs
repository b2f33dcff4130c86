/*
 * Entity holding refSchedule, refBioTerminal, two DateTime values HoraInicio and HoraFim, and
 * seven bool flags Seg through Dom. Its fields back virtual properties, and InitFromReader fills
 * sixteen columns by ordinal. FillProperties, FillTypes and both parameter builders list fourteen
 * writable columns in one alphabetical order. UPD is only read, ID is only appended to updates,
 * and PC and USR are taken from Database when writing.
 */
using System;
using QuabeLor;

namespace QuabeLor.Data.Sige3
{
    [System.Serializable()]
    public abstract class BioScheduleTime : DBEntityBase<Sige3Database>
    {
        /// <summary>
        /// ID stays 0 until InitFromReader or the setter assigns it; only FillParametersUpdate
        /// sends it, as the final value.
        /// </summary>
        private long _ID = 0;
        private Deleteds _deleted = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// _USR and _PC reflect only what was read; the parameter builders send Database.GetUSR()
        /// and Database.GetPC() in their place.
        /// </summary>
        private long _USR = 0;
        private long _PC = 0;
        private long _refBioTerminal = 0;
        /// <summary>
        /// HoraInicio and HoraFim are stored as full DateTime values that start at 1 January 1800
        /// and pass through GetValidDateTime before being sent.
        /// </summary>
        private DateTime _HoraInicio = new DateTime(1800, 1, 1);
        private DateTime _HoraFim = new DateTime(1800, 1, 1);
        private bool _Seg = false;
        private bool _Ter = false;
        private bool _Qua = false;
        private bool _Qui = false;
        private bool _Sex = false;
        private bool _Sab = false;
        private bool _Dom = false;
        private long _refSchedule = 0;

        public BioScheduleTime(Sige3Database Database)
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

        public virtual DateTime HoraInicio
        {
            get { return _HoraInicio; }
            set { _HoraInicio = value; }
        }

        public virtual DateTime HoraFim
        {
            get { return _HoraFim; }
            set { _HoraFim = value; }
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

        public virtual long refSchedule
        {
            get { return _refSchedule; }
            set { _refSchedule = value; }
        }

        /// <summary>
        /// Builds fourteen insert values ordered case-insensitively by column name: deleted, Dom,
        /// HoraFim, HoraInicio, PC, Qua, Qui, refBioTerminal, refSchedule, Sab, Seg, Sex, Ter, USR.
        /// HoraFim comes before HoraInicio under that ordering, and FillProperties and FillTypes
        /// must keep the same positions.
        /// </summary>
        protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
        {
            Parameters.Add(deleted);
            Parameters.Add(_Dom);
            Parameters.Add(GetValidDateTime(_HoraFim));
            Parameters.Add(GetValidDateTime(_HoraInicio));
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Qua);
            Parameters.Add(_Qui);
            Parameters.Add(_refBioTerminal);
            Parameters.Add(_refSchedule);
            Parameters.Add(_Sab);
            Parameters.Add(_Seg);
            Parameters.Add(_Sex);
            Parameters.Add(_Ter);
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Reuses the insert list, with ID appended as the fifteenth value.
        /// </summary>
        protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
        {
            Parameters.Add(deleted);
            Parameters.Add(_Dom);
            Parameters.Add(GetValidDateTime(_HoraFim));
            Parameters.Add(GetValidDateTime(_HoraInicio));
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Qua);
            Parameters.Add(_Qui);
            Parameters.Add(_refBioTerminal);
            Parameters.Add(_refSchedule);
            Parameters.Add(_Sab);
            Parameters.Add(_Seg);
            Parameters.Add(_Sex);
            Parameters.Add(_Ter);
            Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
        }

        /// <summary>
        /// Reads sixteen columns by ordinal in the same alphabetical order, so ID appears at 4
        /// (after HoraInicio) and UPD at 14 (before USR). Each writable column after ID sits one
        /// place later here than in the parameter list; for example, PC is parameter 4 but reader
        /// column 5. deleted is cast from Int32, and the method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _Dom = dr.GetBoolean(1);
            _HoraFim = dr.GetDateTime(2);
            _HoraInicio = dr.GetDateTime(3);
            _ID = dr.GetInt64(4);
            _PC = dr.GetInt64(5);
            _Qua = dr.GetBoolean(6);
            _Qui = dr.GetBoolean(7);
            _refBioTerminal = dr.GetInt64(8);
            _refSchedule = dr.GetInt64(9);
            _Sab = dr.GetBoolean(10);
            _Seg = dr.GetBoolean(11);
            _Sex = dr.GetBoolean(12);
            _Ter = dr.GetBoolean(13);
            _UPD = dr.GetDateTime(14);
            _USR = dr.GetInt64(15);
            return true;
        }

        /// <summary>
        /// Lists names in parameter order; ID and UPD are left out, matching the parameter
        /// builders.
        /// </summary>
        protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Dom");
            propriedades.Add("HoraFim");
            propriedades.Add("HoraInicio");
            propriedades.Add("PC");
            propriedades.Add("Qua");
            propriedades.Add("Qui");
            propriedades.Add("refBioTerminal");
            propriedades.Add("refSchedule");
            propriedades.Add("Sab");
            propriedades.Add("Seg");
            propriedades.Add("Sex");
            propriedades.Add("Ter");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Gives the type list by position: int for deleted, DateTime at positions 2 and 3 for
        /// HoraFim and HoraInicio, long for PC, the two references and USR, and bool for the seven
        /// flags.
        /// </summary>
        protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(System.DateTime));
            tipos.Add(typeof(System.DateTime));
            tipos.Add(typeof(long));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(long));
        }
    }
}
