/*
 * Holds one row that attaches refUtilizador to two send timestamps, UltimaDataEnvioConfirmada and
 * UltimaDataEnvioTemporaria, as a serializable entity on DBEntityBase, plus an empty typed list
 * class. On save, FillProperties, FillTypes and the FillParameters methods line up index by index
 * over six columns, and the update appends ID. The two send dates pass through GetValidDateTime
 * before being added. On load, InitFromReader reads eight columns by ordinal, including ID and
 * UPD.
 */
namespace QuabeLor.Data.Sige3 {

    using System;
    using System.Collections.Generic;
    [Serializable]
    public abstract class tblUtilizadorPrimavera
        :
            DBEntityBase<Sige3Database>
    {
        #region Atributos
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// UPD is never part of the save parameters here; it only changes when InitFromReader runs
        /// or a caller sets it.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// Save parameters read Database.GetUSR() and Database.GetPC() instead of these two fields,
        /// so their values only matter after a load.
        /// </summary>
        private long _USR = 0;
        private long _PC = 0;
        private long _refUtilizador = 0;
        /// <summary>
        /// Both send dates start at the same early default as UPD; unlike UPD, both are written on
        /// save, each wrapped in GetValidDateTime.
        /// </summary>
        private DateTime _UltimaDataEnvioConfirmada = new DateTime(1800, 1, 1);
        private DateTime _UltimaDataEnvioTemporaria = new DateTime(1800, 1, 1);
        #endregion

        #region Construtor
        public tblUtilizadorPrimavera(Sige3Database Database)
            : base(Database)
        { }
        #endregion

        #region Propriedades

        public override long ID {
            get {
                return _ID;
            }
            set {
                _ID = value;
            }
        }

        public override Deleteds deleted {
            get {
                return _deleted;
            }
            set {
                _deleted = value;
            }
        }

        public virtual DateTime UPD {
            get {
                return _UPD;
            }
            set {
                _UPD = value;
            }
        }

        public virtual long USR {
            get {
                return _USR;
            }
            set {
                _USR = value;
            }
        }
        public virtual long PC {
            get {
                return _PC;
            }
            set {
                _PC = value;
            }
        }


        public virtual long refUtilizador {
            get {
                return _refUtilizador;
            }
            set {
                _refUtilizador = value;
            }
        }

        public virtual DateTime UltimaDataEnvioConfirmada
        {
            get
            {
                return _UltimaDataEnvioConfirmada;
            }
            set
            {
                _UltimaDataEnvioConfirmada = value;
            }
        }

        public virtual DateTime UltimaDataEnvioTemporaria
        {
            get
            {
                return _UltimaDataEnvioTemporaria;
            }
            set
            {
                _UltimaDataEnvioTemporaria = value;
            }
        }

        #endregion


        #region Métodos

        /// <summary>
        /// Value order is deleted, PC, refUtilizador, UltimaDataEnvioConfirmada,
        /// UltimaDataEnvioTemporaria, USR, matching FillProperties and FillTypes position for
        /// position; all three lists must change together.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters) {
            Parameters.Add(((int)(deleted)));
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refUtilizador);
            // The two DateTime fields are not added raw but through GetValidDateTime, the only
            // conversion applied to a field in this method besides the int cast of deleted.
            Parameters.Add(GetValidDateTime(_UltimaDataEnvioConfirmada));
            Parameters.Add(GetValidDateTime(_UltimaDataEnvioTemporaria));
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<Object> Parameters) {
            Parameters.Add(((int)(deleted)));
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refUtilizador);
            Parameters.Add(GetValidDateTime(_UltimaDataEnvioConfirmada));
            Parameters.Add(GetValidDateTime(_UltimaDataEnvioTemporaria));
            Parameters.Add(Database.GetUSR());
            // ID is appended after the six column values and is the one value with no matching
            // entry in FillProperties or FillTypes.
            Parameters.Add(ID);
        }

        /// <summary>
        /// Column ordinals are fixed: deleted 0, ID 1, PC 2, refUtilizador 3, the confirmed and
        /// temporary send dates 4 and 5, UPD 6, USR 7; a result set in any other order loads wrong
        /// values or fails the typed Get calls. It returns true unconditionally.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr) {
            _deleted = ((Deleteds)(dr.GetInt32(0)));
            _ID = dr.GetInt64(1);
            _PC = dr.GetInt64(2);
            _refUtilizador = dr.GetInt64(3);
            _UltimaDataEnvioConfirmada = dr.GetDateTime(4);
            _UltimaDataEnvioTemporaria = dr.GetDateTime(5);
            _UPD = dr.GetDateTime(6);
            _USR = dr.GetInt64(7);
            return true;
        }

        protected override void FillProperties(List<string> propriedades) {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refUtilizador");
            propriedades.Add("UltimaDataEnvioConfirmada");
            propriedades.Add("UltimaDataEnvioTemporaria");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Types by index: int for deleted, Int64 for PC and refUtilizador, DateTime for the two
        /// send dates, Int64 for USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos) {
            tipos.Add(typeof(int));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(Int64));
        }
        #endregion

    }
    /// <summary>
    /// Generic list base constrained to tblUtilizadorPrimavera; it only passes the database through
    /// to DBEntityListBase.
    /// </summary>
    [Serializable]
    public abstract class tblUtilizadorPrimaveraList<T>
        :
            DBEntityListBase<T, Sige3Database>
        where T : tblUtilizadorPrimavera
    {
        #region Construtor
        public tblUtilizadorPrimaveraList(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion
    }
}
