/*
 * Entity holding a refUtilizador value and a refBioRegisto value, built on DBEntityBase in the
 * same way as the other entities here. InitFromReader loads seven columns by ordinal, and the Fill
 * overrides describe five writable ones in alphabetical order. ID and UPD are only read, while PC
 * and USR are written from Database.GetPC() and Database.GetUSR() rather than from the fields.
 */
using System;
using QuabeLor;

namespace QuabeLor.Data.Sige3
{
    [System.Serializable()]
    public abstract class BioRegistoWSUtilizadores : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        private Deleteds _deleted = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _PC = 0;
        private long _USR = 0;
        private long _refUtilizador = 0;
        private long _refBioRegisto = 0;

        public BioRegistoWSUtilizadores(Sige3Database Database)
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

        public virtual long refUtilizador
        {
            get { return _refUtilizador; }
            set { _refUtilizador = value; }
        }

        public virtual long refBioRegisto
        {
            get { return _refBioRegisto; }
            set { _refBioRegisto = value; }
        }

        /// <summary>
        /// Sends five insert values in the order deleted, PC, refBioRegisto, refUtilizador, USR,
        /// matching FillProperties and FillTypes position by position.
        /// </summary>
        protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
        {
            Parameters.Add(deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refBioRegisto);
            Parameters.Add(_refUtilizador);
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Sends the same five values with ID added last, six entries in all.
        /// </summary>
        protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
        {
            Parameters.Add(deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refBioRegisto);
            Parameters.Add(_refUtilizador);
            Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
        }

        /// <summary>
        /// Column ordinals follow the alphabetical layout, with ID at 1 and UPD at 5. deleted
        /// arrives as Int32 and is cast to Deleteds, and the method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _PC = dr.GetInt64(2);
            _refBioRegisto = dr.GetInt64(3);
            _refUtilizador = dr.GetInt64(4);
            _UPD = dr.GetDateTime(5);
            _USR = dr.GetInt64(6);
            return true;
        }

        protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refBioRegisto");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
        }

        /// <summary>
        /// deleted is typed int, matching its Int32 read; the other four entries are long, one per
        /// name in FillProperties.
        /// </summary>
        protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
    }
}
