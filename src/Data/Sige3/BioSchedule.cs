/*
 * Entity holding refBioTerminal, refPerfilHorario, numero and Tipo, with fields backing plain
 * virtual properties. InitFromReader reads nine columns by ordinal. FillProperties, FillTypes and
 * the two parameter builders share one alphabetical order of seven writable columns. PC and USR
 * are sent from Database, ID is appended only for updates, and UPD is never written.
 */
using System;
using QuabeLor;

namespace QuabeLor.Data.Sige3
{
    [System.Serializable()]
    public abstract class BioSchedule : DBEntityBase<Sige3Database>
    {
        /// <summary>
        /// ID stays 0 until loaded or set; it is the value the update list ends with.
        /// </summary>
        private long _ID = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _PC = 0;
        private long _USR = 0;
        private Deleteds _deleted = 0;
        private long _refBioTerminal = 0;
        private int _numero = 0;
        private int _Tipo = 0;
        private long _refPerfilHorario = 0;

        public BioSchedule(Sige3Database Database)
            : base(Database)
        { }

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

        public virtual long PC
        {
            get { return _PC; }
            set { _PC = value; }
        }

        public virtual long USR
        {
            get { return _USR; }
            set { _USR = value; }
        }

        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        public virtual long refBioTerminal
        {
            get { return _refBioTerminal; }
            set { _refBioTerminal = value; }
        }

        public virtual int numero
        {
            get { return _numero; }
            set { _numero = value; }
        }

        public virtual int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        public virtual long refPerfilHorario
        {
            get { return _refPerfilHorario; }
            set { _refPerfilHorario = value; }
        }

        /// <summary>
        /// Insert order is deleted, numero, PC, refBioTerminal, refPerfilHorario, Tipo, USR. A
        /// column added to one Fill method has to be added at the same position in the others.
        /// </summary>
        protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
        {
            Parameters.Add(deleted);
            Parameters.Add(_numero);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refBioTerminal);
            Parameters.Add(_refPerfilHorario);
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Identical to the insert list, with ID added as the eighth and last value.
        /// </summary>
        protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
        {
            Parameters.Add(deleted);
            Parameters.Add(_numero);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refBioTerminal);
            Parameters.Add(_refPerfilHorario);
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
        }

        /// <summary>
        /// Ordinals assume the full alphabetical column list: ID sits at 1 between deleted and
        /// numero, and UPD at 7 before USR. For example, numero is parameter 1 but reader column 2.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _numero = dr.GetInt32(2);
            _PC = dr.GetInt64(3);
            _refBioTerminal = dr.GetInt64(4);
            _refPerfilHorario = dr.GetInt64(5);
            _Tipo = dr.GetInt32(6);
            _UPD = dr.GetDateTime(7);
            _USR = dr.GetInt64(8);
            return true;
        }

        protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("numero");
            propriedades.Add("PC");
            propriedades.Add("refBioTerminal");
            propriedades.Add("refPerfilHorario");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Types pair with FillProperties by position: int for deleted, numero and Tipo; long for
        /// PC, the two references and USR.
        /// </summary>
        protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
        }
    }
}
