/*
 * Holds one row tied to refUtilizador with a date, start and end times, start and end dates, a
 * note, a Tipo integer and a CriadoNoPortal flag, as a serializable entity on DBEntityBase, plus a
 * typed list with three loaders. The save path lines up twelve column names, twelve types and
 * twelve values by index, with the update appending ID. Five DateTime values go through
 * GetValidDateTime, and refUtilizador goes through SetReference. InitFromReader reads fourteen
 * columns by ordinal, with ID at the end rather than near the start. ID is also exposed under a
 * second property name backed by the same field.
 */
namespace QuabeLor.Data.Sige3 {

    using System;
    using System.Collections.Generic;
    [Serializable]
    public abstract class tblUtilizadorSaidaAutorizada
        :
            DBEntityBase<Sige3Database>
    {
        #region Atributos
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
        private long _refUtilizador = 0;
        /// <summary>
        /// Data, HoraInicio, HoraFim, DataInicio and DataFim are all full DateTime fields with the
        /// same early default; each is sent through GetValidDateTime on save.
        /// </summary>
        private DateTime _Data = new DateTime(1800, 1, 1);
        private DateTime _HoraInicio = new DateTime(1800, 1, 1);
        private DateTime _HoraFim = new DateTime(1800, 1, 1);
        private string _Obs = "";
        private int _Tipo = 0;
        private DateTime _DataInicio = new DateTime(1800, 1, 1);
        private DateTime _DataFim = new DateTime(1800, 1, 1);
        /// <summary>
        /// Defaults to false and is the first value in every ordered list below, ordinal 0 on read
        /// and index 0 on save.
        /// </summary>
        private bool _CriadoNoPortal = false;
        #endregion

        #region Construtor
        public tblUtilizadorSaidaAutorizada(Sige3Database Database)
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

        /// <summary>
        /// Second name for the same _ID field as ID, so setting either property changes both.
        /// </summary>
        public long UtilizadorSaidaAutorizadaID {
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

        public virtual DateTime Data {
            get {
                return _Data;
            }
            set {
                _Data = value;
            }
        }

        public virtual DateTime HoraInicio {
            get {
                return _HoraInicio;
            }
            set {
                _HoraInicio = value;
            }
        }

        public virtual DateTime HoraFim {
            get {
                return _HoraFim;
            }
            set {
                _HoraFim = value;
            }
        }

        public virtual string Obs {
            get {
                return _Obs;
            }
            set {
                _Obs = value;
            }
        }

        public virtual int Tipo {
            get {
                return _Tipo;
            }
            set {
                _Tipo = value;
            }
        }

        public virtual DateTime DataInicio {
            get {
                return _DataInicio;
            }
            set {
                _DataInicio = value;
            }
        }

        public virtual DateTime DataFim {
            get {
                return _DataFim;
            }
            set {
                _DataFim = value;
            }
        }

        public virtual bool CriadoNoPortal
        {
            get
            {
                return _CriadoNoPortal;
            }
            set
            {
                _CriadoNoPortal = value;
            }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Adds twelve values in the order CriadoNoPortal, Data, DataFim, DataInicio, deleted,
        /// HoraFim, HoraInicio, Obs, PC, refUtilizador, Tipo, USR, the same order as FillProperties
        /// and FillTypes; all three must change together.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters) {
            Parameters.Add(_CriadoNoPortal);
            // Each of the five DateTime fields is added through GetValidDateTime rather than as
            // stored, while UPD is not sent at all.
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add(GetValidDateTime(_DataFim));
            Parameters.Add(GetValidDateTime(_DataInicio));
            Parameters.Add(((int)(deleted)));
            Parameters.Add(GetValidDateTime(_HoraFim));
            Parameters.Add(GetValidDateTime(_HoraInicio));
            Parameters.Add(_Obs);
            Parameters.Add(Database.GetPC());
            // refUtilizador is the one long field passed through SetReference before being added;
            // PC and USR come from the database object instead of fields.
            Parameters.Add(SetReference(_refUtilizador));
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<Object> Parameters) {
            Parameters.Add(_CriadoNoPortal);
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add(GetValidDateTime(_DataFim));
            Parameters.Add(GetValidDateTime(_DataInicio));
            Parameters.Add(((int)(deleted)));
            Parameters.Add(GetValidDateTime(_HoraFim));
            Parameters.Add(GetValidDateTime(_HoraInicio));
            Parameters.Add(_Obs);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refUtilizador));
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
            // ID goes last and only in the update, as a thirteenth value with no name or type
            // entry.
            Parameters.Add(ID);
        }

        /// <summary>
        /// Reads the fourteen columns by fixed ordinal: CriadoNoPortal 0 to USR 12 in the same
        /// order as the save lists, with UPD inserted at 11 and ID last at 13. A result set in a
        /// different column order breaks the typed Get calls; the method returns true in every
        /// case.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr) {
            _CriadoNoPortal = dr.GetBoolean(0);
            _Data = dr.GetDateTime(1);
            _DataFim = dr.GetDateTime(2);
            _DataInicio = dr.GetDateTime(3);
            _deleted = ((Deleteds)(dr.GetInt32(4)));
            _HoraFim = dr.GetDateTime(5);
            _HoraInicio = dr.GetDateTime(6);
            // Obs is read with GetString, so the column at ordinal 7 must be text.
            _Obs = dr.GetString(7);
            _PC = dr.GetInt64(8);
            _refUtilizador = dr.GetInt64(9);
            _Tipo = dr.GetInt32(10);
            _UPD = dr.GetDateTime(11);
            _USR = dr.GetInt64(12);
            _ID = dr.GetInt64(13);
            return true;
        }

        protected override void FillProperties(List<string> propriedades) {
            propriedades.Add("CriadoNoPortal");
            propriedades.Add("Data");
            propriedades.Add("DataFim");
            propriedades.Add("DataInicio");
            propriedades.Add("deleted");
            propriedades.Add("HoraFim");
            propriedades.Add("HoraInicio");
            propriedades.Add("Obs");
            propriedades.Add("PC");
            propriedades.Add("refUtilizador");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Types by index: bool at 0, DateTime at 1 to 3, int for deleted at 4, DateTime at 5 and
        /// 6, string at 7, Int64 at 8 and 9, int for Tipo at 10, Int64 at 11.
        /// </summary>
        protected override void FillTypes(List<Type> tipos) {
            tipos.Add(typeof(bool));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(string));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(int));
            tipos.Add(typeof(Int64));
        }
        #endregion

    }
    /// <summary>
    /// Typed list for tblUtilizadorSaidaAutorizada rows; each loader is a single LoadFromSP call
    /// with a procedure name and its arguments.
    /// </summary>
    [Serializable]
    public abstract class tblUtilizadorSaidaAutorizadaList<T>
        :
            DBEntityListBase<T, Sige3Database>
        where T : tblUtilizadorSaidaAutorizada
    {
        #region Construtor
        public tblUtilizadorSaidaAutorizadaList(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion
        
        /// <summary>
        /// Passes refUtilizador as the only argument to
        /// tblUtilizadorSaidaAutorizada_SelectByrefUtilizador.
        /// </summary>
        public void SelectByrefUtilizador(long refUtilizador) {
            LoadFromSP("tblUtilizadorSaidaAutorizada_SelectByrefUtilizador", refUtilizador);
        }
        
        /// <summary>
        /// Calls its procedure with no arguments.
        /// </summary>
        public void SelectRowAll1() {
            LoadFromSP("tblUtilizadorSaidaAutorizada_clist_SelectRowAll1");
        }
       
        /// <summary>
        /// The parameter is named ID but is passed as the only argument to the procedure named for
        /// selecting by Utilizador.
        /// </summary>
        public void SelectRowByUtilizador(long ID) {
            LoadFromSP("tblUtilizadorSaidaAutorizada_clist_SelectRowByUtilizador", ID);
        }
    }
}
