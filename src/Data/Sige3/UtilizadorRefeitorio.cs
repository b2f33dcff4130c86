/*
 * Holds one row linking refUtilizador to refRefeitorio as a serializable entity on DBEntityBase,
 * and a typed list that loads such rows through three stored procedures. Saving lines up five
 * column names in FillProperties, five types in FillTypes and five values in each FillParameters
 * method, with the update adding ID at the end. Loading reads seven columns by ordinal in
 * InitFromReader, which adds ID and UPD to the five written ones. The list methods differ only in
 * the procedure name and the arguments handed to LoadFromSP.
 */
namespace QuabeLor.Data.Sige3 {

    using System;
    using System.Collections.Generic;
    [Serializable]
    public abstract class tblUtilizadorRefeitorio
        :
            DBEntityBase<Sige3Database>
    {
        #region Atributos
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// UPD is read back from the database but never written by the save methods below.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// Save parameters use Database.GetUSR() and Database.GetPC(), so these fields are not what
        /// gets stored.
        /// </summary>
        private long _USR = 0;
        private long _PC = 0;
        private long _refUtilizador = 0;
        private long _refRefeitorio = 0;
        #endregion

        #region Construtor
        public tblUtilizadorRefeitorio(Sige3Database Database)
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

        public virtual long refRefeitorio {
            get {
                return _refRefeitorio;
            }
            set {
                _refRefeitorio = value;
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Adds deleted, PC, refRefeitorio, refUtilizador, USR, the same order as FillProperties
        /// and FillTypes; the three lists must stay aligned.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters) {
            Parameters.Add(((int)(deleted)));
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refRefeitorio);
            Parameters.Add(_refUtilizador);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<Object> Parameters) {
            Parameters.Add(((int)(deleted)));
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refRefeitorio);
            Parameters.Add(_refUtilizador);
            Parameters.Add(Database.GetUSR());
            // ID is the sixth value and exists only in the update parameters.
            Parameters.Add(ID);
        }

        /// <summary>
        /// Expects deleted, ID, PC, refRefeitorio, refUtilizador, UPD, USR at ordinals 0 to 6; it
        /// overwrites every field and returns true in every case.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr) {
            _deleted = ((Deleteds)(dr.GetInt32(0)));
            _ID = dr.GetInt64(1);
            _PC = dr.GetInt64(2);
            _refRefeitorio = dr.GetInt64(3);
            _refUtilizador = dr.GetInt64(4);
            _UPD = dr.GetDateTime(5);
            _USR = dr.GetInt64(6);
            return true;
        }

        protected override void FillProperties(List<string> propriedades) {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refRefeitorio");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Index 0 is int for deleted; indexes 1 to 4 are Int64 for PC, refRefeitorio,
        /// refUtilizador and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos) {
            tipos.Add(typeof(int));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }
        #endregion

    }
    /// <summary>
    /// Typed list for tblUtilizadorRefeitorio rows; each Select method below replaces its loading
    /// with one call to LoadFromSP.
    /// </summary>
    [Serializable]
    public abstract class tblUtilizadorRefeitorioList<T>
        :
            DBEntityListBase<T, Sige3Database>
        where T : tblUtilizadorRefeitorio
    {

        #region Construtor
        public tblUtilizadorRefeitorioList(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion
        
        /// <summary>
        /// Passes Refeitorio as the only argument to the
        /// tblUtilizadorRefeitorio_clist_SelectRowRefeitorio procedure.
        /// </summary>
        public void SelectRowRefeitorio(long Refeitorio) {
            LoadFromSP("tblUtilizadorRefeitorio_clist_SelectRowRefeitorio", Refeitorio);
        }
       
        /// <summary>
        /// Arguments go in the order Refeitorio, then Utilizador, which is the reverse of this
        /// class's SelectRowUtilizador parameter being alone, so callers must not swap them.
        /// </summary>
        public void SelectRowRefeitorioUtilizador(long Refeitorio, long Utilizador) {
            LoadFromSP("tblUtilizadorRefeitorio_clist_SelectRowRefeitorioUtilizador", Refeitorio, Utilizador);
        }

        /// <summary>
        /// Passes Utilizador as the only argument to the
        /// tblUtilizadorRefeitorio_clist_SelectRowUtilizador procedure.
        /// </summary>
        public void SelectRowUtilizador(long Utilizador) {
            LoadFromSP("tblUtilizadorRefeitorio_clist_SelectRowUtilizador", Utilizador);
        }
    }
}
