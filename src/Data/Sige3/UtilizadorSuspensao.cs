/*
 * Holds one row tied to refUtilizador with a name, start and end dates, a description and a Tipo
 * integer, as a serializable entity on DBEntityBase, plus a typed list with four loaders. Saving
 * aligns nine column names, nine types and nine values by index, and the update appends ID. The
 * two dates pass through GetValidDateTime and refUtilizador through SetReference. InitFromReader
 * reads eleven columns by ordinal, with ID last. ID is also reachable under a second property name
 * that shares its field.
 */
namespace QuabeLor.Data.Sige3 {

    using System;
    using System.Collections.Generic;
    [Serializable]
    public abstract class tblUtilizadorSuspensao
        :
            DBEntityBase<Sige3Database>
    {
        #region Atributos
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// UPD is filled by InitFromReader at ordinal 8 but never included in the save parameters.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// On save, USR and PC come from Database.GetUSR() and Database.GetPC(), not from these
        /// fields.
        /// </summary>
        private long _USR = 0;
        private long _PC = 0;
        private long _refUtilizador = 0;
        private string _Nome = "";
        private DateTime _DataInicio = new DateTime(1800, 1, 1);
        private DateTime _DataFim = new DateTime(1800, 1, 1);
        private string _Descricao = "";
        private int _Tipo = 0;
        #endregion

        #region Construtor
        public tblUtilizadorSuspensao(Sige3Database Database)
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
        /// Reads and writes _ID, the same field as ID, so the two properties cannot differ.
        /// </summary>
        public long UtilizadorSuspensaoID {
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

        public virtual string Nome {
            get {
                return _Nome;
            }
            set {
                _Nome = value;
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

        public virtual string Descricao {
            get {
                return _Descricao;
            }
            set {
                _Descricao = value;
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

        #endregion

        #region Métodos

        /// <summary>
        /// Adds DataFim, DataInicio, deleted, Descricao, Nome, PC, refUtilizador, Tipo, USR in that
        /// order, matching FillProperties and FillTypes index for index; a change here needs the
        /// same change in both.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters) {
            // Both dates are added through GetValidDateTime, not as stored in the fields.
            Parameters.Add(GetValidDateTime(_DataFim));
            Parameters.Add(GetValidDateTime(_DataInicio));
            Parameters.Add(((int)(deleted)));
            Parameters.Add(_Descricao);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            // refUtilizador is wrapped in SetReference before being added, unlike Tipo and the
            // strings, which go in unchanged.
            Parameters.Add(SetReference(_refUtilizador));
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<Object> Parameters) {
            Parameters.Add(GetValidDateTime(_DataFim));
            Parameters.Add(GetValidDateTime(_DataInicio));
            Parameters.Add(((int)(deleted)));
            Parameters.Add(_Descricao);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refUtilizador));
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
            // ID is the tenth value and appears only in the update.
            Parameters.Add(ID);
        }

        /// <summary>
        /// Expects DataFim, DataInicio, deleted, Descricao, Nome, PC, refUtilizador, Tipo, UPD,
        /// USR, ID at ordinals 0 to 10; every field is replaced and the method returns true in
        /// every case.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr) {
            _DataFim = dr.GetDateTime(0);
            _DataInicio = dr.GetDateTime(1);
            _deleted = ((Deleteds)(dr.GetInt32(2)));
            _Descricao = dr.GetString(3);
            _Nome = dr.GetString(4);
            _PC = dr.GetInt64(5);
            _refUtilizador = dr.GetInt64(6);
            _Tipo = dr.GetInt32(7);
            _UPD = dr.GetDateTime(8);
            _USR = dr.GetInt64(9);
            _ID = dr.GetInt64(10);
            return true;
        }

        protected override void FillProperties(List<string> propriedades) {
            propriedades.Add("DataFim");
            propriedades.Add("DataInicio");
            propriedades.Add("deleted");
            propriedades.Add("Descricao");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("refUtilizador");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Types by index: DateTime at 0 and 1, int for deleted at 2, string at 3 and 4, Int64 at 5
        /// and 6, int for Tipo at 7, Int64 for USR at 8.
        /// </summary>
        protected override void FillTypes(List<Type> tipos) {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(int));
            tipos.Add(typeof(Int64));
        }
        #endregion

    }
    /// <summary>
    /// Typed list for tblUtilizadorSuspensao rows; every loader is one LoadFromSP call.
    /// </summary>
    [Serializable]
    public abstract class tblUtilizadorSuspensaoList<T>
        :
            DBEntityListBase<T, Sige3Database>
        where T : tblUtilizadorSuspensao
    {
        #region Construtor
        public tblUtilizadorSuspensaoList(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion
        
        /// <summary>
        /// Passes refUtilizador as the only argument to
        /// tblUtilizadorSuspensao_SelectByrefUtilizador.
        /// </summary>
        public void SelectByrefUtilizador(long refUtilizador) {
            LoadFromSP("tblUtilizadorSuspensao_SelectByrefUtilizador", refUtilizador);
        }
        
        /// <summary>
        /// Calls its procedure with no arguments.
        /// </summary>
        public void SelectRowAll1() {
            LoadFromSP("tblUtilizadorSuspensao_clist_SelectRowAll1");
        }
        
        /// <summary>
        /// The ID parameter is passed as the only argument to the procedure named for selecting by
        /// Utilizador.
        /// </summary>
        public void SelectRowByUtilizador(long ID) {
            LoadFromSP("tblUtilizadorSuspensao_clist_SelectRowByUtilizador", ID);
        }
       
        /// <summary>
        /// Passes two arguments in the order ID, then Tipo; Tipo is an int here, matching the int
        /// type of the Tipo column.
        /// </summary>
        public void SelectRowByUtilizadorTipo(long ID, int Tipo)
        {
            LoadFromSP("tblUtilizadorSuspensao_clist_SelectRowByUtilizadorTipo", ID, Tipo);
        }
    }
}
