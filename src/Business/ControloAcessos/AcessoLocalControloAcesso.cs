namespace QuabeLor.Business.ControloAcessos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using QuabeLor;
    using QuabeLor.Data;
    using QuabeLor.Business.GestaoEspacos;
    using QuabeLor.Business.Utilizadores.Grupos;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Sige3.Business;
    using QuabeLor.Types.Enums2;
    using QuabeLor.Business.Produtos.Grupos;
    using QuabeLor.Strings;
    using QuabeLor.Business.Config.RedesEthernet;

    /// <summary>
    /// A physical access location. It can have a parent location, child locations, a zone, access
    /// points, rules and occupancy limits per user group. Related objects are loaded on first use
    /// and cached on the instance.
    /// </summary>
    public class AcessoLocal : tblAcessoLocal, IExternalEntity
    {
        private GestaoEspacoSubLocalList _subEspacos;
        private RedeEthernetList _RedeEthernetList;
        private AcessoLotacaoGrupoUtilizadorList _AcessoLotacaoGrupo;
        private AcessoZona _Zona;
        private AcessoLocal _LocalPai;
        private AcessoPontoList _AcessoPontos;
        private AcessoPonto _PontoSaidaAutomatica;
        private AcessoLocalList _Filhos;
        private AcessoRegraList _AcessoRegras;
        public Errors Error;

        #region //--- Constructors ---//
        /// <summary>
        /// Construtor de classe
        /// </summary>
        /// <param name="db"></param>
        public AcessoLocal(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = DateTime.Now;
            USR = 0;
            PC = 0;
        }
        #endregion

         #region //--- Sub Items ---//
        /// <summary>
        /// Obtém a lista de sub-espaços deste local.
        /// </summary>
        public GestaoEspacoSubLocalList SubEspacos
        {
            get
            {
                // Loaded once and cached. Later changes in the database are not seen by this
                // instance.
                if (_subEspacos != null)
                    return _subEspacos;
                _subEspacos = GetGestaoEspacoSubLocal();
                return _subEspacos;
            }

        }
        /// <summary>
        /// Returns a list of GestaoEspacoSubLocal items for this AcessoLocal ID.
        /// </summary>
        /// <returns>GestaoEspacoSubLocalList</returns>
        public GestaoEspacoSubLocalList GetGestaoEspacoSubLocal()
        {
            GestaoEspacoSubLocalList List = new GestaoEspacoSubLocalList(Sige3AppBase.Database);
            List.SelectByLocal(this);
            return List;
        }
        /// <summary>
        /// Obtém a lista de redes ethernet deste local.
        /// </summary>
        public RedeEthernetList RedesEthernet
        {
            get
            {
                if (_RedeEthernetList != null)
                    return _RedeEthernetList;
                _RedeEthernetList = GetRedesEthernet();
                return _RedeEthernetList;
            }

        }
        /// <summary>
        /// Devolve a lista de redes ethernet associadas a este local.
        /// </summary>
        /// <returns></returns>
        public RedeEthernetList GetRedesEthernet()
        {
            RedeEthernetList List = new RedeEthernetList(Database);
            List.SelectByLocal(this);
            return List;
        }
        /// <summary>
        /// Obtém a lista de lotações por grupo de utilizadores deste local.
        /// </summary>
        public AcessoLotacaoGrupoUtilizadorList AcessoLotacaoGrupos
        {
            get
            {
                // Always goes through the cached list, so repeated reads return the same instance.
                return GetAcessoLotacaoGrupos();
            }

        }
        /// <summary>
        /// Devolve a lista de lotações por grupo de utilizadores deste local.
        /// </summary>
        public AcessoLotacaoGrupoUtilizadorList GetAcessoLotacaoGrupos()
        {
            // The list is built from this location itself rather than from an ID query.
            if (_AcessoLotacaoGrupo == null)
                _AcessoLotacaoGrupo = new AcessoLotacaoGrupoUtilizadorList(this);
            return _AcessoLotacaoGrupo;
        }

        /// <summary>
        /// Obtém ou define a zona do local.
        /// </summary>
        public AcessoZona Zona
        {
            get
            {
                return GetZona();
            }
            set
            {
                SetZona(value);
            }

        }
        /// <summary>
        /// Obtém a zona por intermédio da referência.
        /// </summary>
        AcessoZona GetZona()
        {
            // A refAcessoZona of 0 is still passed to GetByID, so a location without a zone yields
            // whatever GetByID returns for 0, normally null.
            if ((_Zona == null))
                _Zona = AcessoZona.GetByID(Database, this.refAcessoZona);
            return _Zona;
        }
        void SetZona(AcessoZona value)
        {
            // Null clears the link by storing 0, the value used throughout for "no reference".
            if (value == null)
                refAcessoZona = 0;
            else
                refAcessoZona = value.ID;
        }

        public override long refAcessoZona
        {
            get
            {
                return base.refAcessoZona;
            }
            set
            {
                // Dropping the cached zone forces the next Zona read to reload it for the new
                // reference. Without this the old zone would be returned.
                base.refAcessoZona = value;
                _Zona = null;
            }
        }
        /// <summary>
        /// Get Local Pai
        /// </summary>
        public AcessoLocal LocalPai
        {
            get
            {
                return GetLocalPai();
            }
            set
            {
                SetLocalPai(value);
            }

        }
        /// <summary>
        /// Obtém o local pai por intermédio da referência.
        /// </summary>
        AcessoLocal GetLocalPai()
        {
            if ((_LocalPai == null))
                _LocalPai = AcessoLocal.GetByID(Database, this.refParentLocalID);
            return _LocalPai;
        }
        /// <summary>
        /// Null clears the parent link by storing 0.
        /// </summary>
        void SetLocalPai(AcessoLocal value)
        {
            if (value == null)
                this.refParentLocalID = 0;
            else
                this.refParentLocalID = value.ID;
        }

        public override long refParentLocalID
        {
            get
            {
                return base.refParentLocalID;
            }
            set
            {
                // The cached parent is discarded so LocalPai follows the new reference.
                base.refParentLocalID = value;
                _LocalPai = null;
            }
        }

        /// <summary>
        /// Get AcessoPonto by ID Local
        /// </summary>
        public AcessoPontoList AcessoPontos
        {
            get
            {
                return GetAcessoPontos();
            }
        }
        /// <summary>
        /// Obtém os pontos de acesso do local, ordenados pelo nome.
        /// </summary>
        /// <returns></returns>
        AcessoPontoList GetAcessoPontos()
        {
            // The list is fetched once but re-sorted by name on every access. Callers always see
            // name order, even after items are added.
            if (_AcessoPontos == null)
                _AcessoPontos = AcessoPontoList.SelectPontosByLocal(Database, this);
            
            _AcessoPontos.Sort(p => p.DisplayName);
            return _AcessoPontos;
        }
        /// <summary>
        /// Get AcessoPonto Saida Automatica por ID
        /// </summary>
        public AcessoPonto PontoSaidaAutomatica
        {
            get
            {
                // Assigns and returns in one step. A null result is not cached, so a missing point
                // is queried again on each access.
                if (_PontoSaidaAutomatica == null)
                    return _PontoSaidaAutomatica = AcessoPonto.Select(Sige3AppBase.Database, this.refPontoAcessoSaidaAutomatica);
                return _PontoSaidaAutomatica;
            }
        }
        /// <summary>
        /// Obtém o primeiro ponto de acesso do local.
        /// </summary>
        public AcessoPonto AcessoPonto
        {
            get
            {
                // Because AcessoPontos is sorted by name, this is the first point alphabetically,
                // or null when the location has none.
                return AcessoPontos.Count > 0 ? AcessoPontos[0] : null;
            }
        }
        /// <summary>
        /// Get AcessoLocalList pelos Filhos.
        /// </summary>
        public AcessoLocalList Filhos
        {
            get
            {
                return GetFilhos();
            }
        }
        /// <summary>
        /// Obtém os locais filhos deste local.
        /// </summary>
        AcessoLocalList GetFilhos()
        {
            // Children are fetched by this ID once. An unsaved location (ID 0) would load the
            // locations whose parent reference is 0.
            if (_Filhos == null)
                _Filhos = AcessoLocalList.SelectFilhosByID(Database, this.ID);
            return _Filhos;
        }

        /// <summary>
        /// Get Regras em que a AcessoLocal existe.
        /// </summary>
        public AcessoRegraList AcessoRegras
        {
            get
            {
                return GetAcessoRegras();
            }
        }
        /// <summary>
        /// Obtém as regras em que este local existe.
        /// </summary>
        AcessoRegraList GetAcessoRegras()
        {
            if (_AcessoRegras == null)
                _AcessoRegras = AcessoRegraList.SelectByLocal(Database, this.ID);
            return _AcessoRegras;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Cria uma cópia de sí própria.
        /// </summary>
        /// <returns></returns>
        public new AcessoLocal Clone()
        {
            return (AcessoLocal)MemberwiseClone();
        }

        /// <summary>
        /// Propriedade de Xaml QuickSearch. Utilizado para apresentar o nome do local.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return Nome;
            }
        }

        /// <summary>
        /// Clear all linked pointers objects, used in cloning methods.
        /// </summary>
        protected override void ClearPointers()
        {
            // Only the zone and occupancy caches are reset here. The other cached lists keep their
            // references after ClearPointers.
            _Zona = null;
            _AcessoLotacaoGrupo = null;
        }

        /// <summary>
        /// Devolve um elemento a vazio do tipo AcessoLocalList.
        /// </summary>
        /// <returns>Retorna uma lista de locais vazia.</returns>
        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoLocalList(Database);
        }
        #endregion

        #region Error Function
        /// <summary>
        /// Devolve as mesangens de erros do sistema.
        /// </summary>
        /// <returns>Retorna uma string referente a mensagem de erro</returns>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Devolve as mesangens de erros do sistema.
        /// </summary>
        /// <param name="error"></param>
        /// <returns>Retorna uma string referente a mensagem de erro</returns>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.PontosAcessoNotNull:
                    return MioResources.Tem_pontos_de_acesso_neste_local;
                case Errors.LotacaoNotNull:
                    return MioResources.Existe_lotacao_de_grupos_especiais_neste_local;
                case Errors.NomeNull:
                    return MioResources.É_necessário_preencher_o_nome;   
                default:
                    return "";
            }
        }
        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        #endregion

        #region Operations
        public override bool CanUpdate()
        {
            // The checks run in order and each one runs only while no error has been found. The
            // first failing rule decides the reported error.
            Error = Errors.none;
            
            if (NoError && String.IsNullOrEmpty(Nome))
                Error = Errors.NomeNull;

            // Saving a record marked as deleted must also pass the delete rules, so a soft delete
            // cannot bypass them through an update.
            if (NoError && this.deleted == Deleteds.Deleted)
            {
                // CanDelete resets Error before it checks. The Nome check above has already passed
                // by this point, so nothing is lost.
                CanDelete();
            }
            
            return NoError;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            
            // A location that still has group occupancy limits cannot be deleted. This is checked
            // before access points.
            if (NoError && AcessoLotacaoGrupos.Count > 0)
                Error = Errors.LotacaoNotNull;

            if (NoError && VerificaPontoAcesso())
                Error = Errors.PontosAcessoNotNull;

            return NoError;
        }

        private bool VerificaPontoAcesso()
        {
            // Queried from the database rather than from the cached AcessoPontos, so the check
            // sees current data.
            AcessoPontoList List= new AcessoPontoList(Database);
            List.SelectRowByAcessoLocal(ID);
            if (List.Count > 0)
                return true;
            else
                return false;
        }
        

        public override bool Delete()
        {
            bool res = false;

            // Dependent occupancy rows are marked deleted only after the location itself is
            // deleted. If the base delete fails they are left untouched.
            res = base.Delete();

            if (res)
            {
                DeleteinLotacao();
            }
            return res;
        }
        private void DeleteinLotacao()
        {
            // Rows are soft-deleted one by one through Update, so each row goes through its own
            // CanUpdate. A failure on one row does not change the result returned by Delete.
            AcessoLocalLotacaoList List = new AcessoLocalLotacaoList(Sige3AppBase.Database);
            List.SelectRowByAcessoLocal(ID);

            for (int i = 0; i < List.Count; i++)
            {
                List[i].deleted = Deleteds.Deleted;
                List[i].Update();
            }
        }
        #endregion

        #region Select
        public static AcessoLocal GetByID(Sige3Database db, long ID)
        {
            AcessoLocal item = new AcessoLocal(db);
            if (!item.Select(ID))
                return null;
            else
                return item;
        }
        #endregion

        #region //--- Métodos Especificos ---//
        /// <summary>
        /// O método tem como proposito verificar se existe permissão para entrar na localização associada ao cartão. Obtem a localizaçao associada ao POS.
        /// Através do último movimento da zona do utilizador associado ao cartão, e do registo da zona(Localizações) do POS devolve valor booleanado. 
        /// </summary>
        /// <param name="cartao">Cartão</param>
        /// <returns>Retorna o valor booleano se o cartão tem acesso ou não tem acesso a localização.</returns>
        internal bool VerificaAcessoZona(QuabeLor.Business.Cartoes.Cartao cartao)
        {
            // Gets the last movement type of this card in this location's zone. DBNull means no
            // movement was ever recorded.
            object res = Sige3AppBase.Database.PropertiesProvider.GetLastMovimentoZona(this.refAcessoZona,cartao.ID);
            // A card with no history counts as outside the zone.
            if (res == System.DBNull.Value)
                return false;
            else
                return (AccessTypes)res == AccessTypes.Entry;
        }

        /// <summary>
        /// Método que traduz o ponto acesso para Localização. O POS pode estar associado a um ponto que consta numa lista destes.
        /// Através do ponto o método retorna a localização associado ao ponto caso exista alguma.
        /// </summary>
        /// <param name="Database">Base de dados</param>
        /// <param name="refPontoAcesso">Referência Interna de BD do Ponto de Acesso</param>
        /// <returns>Retorna a localiação associada ao Ponto</returns>
        public static AcessoLocal GetByAcessoPonto(Sige3Database Database, long refPontoAcesso)
        {
            AcessoLocalList List = new AcessoLocalList(Database);
            List.SelectRowbyAcessoPonto(refPontoAcesso);
            // If several locations share the point, only the first row returned is used.
            return List.Count == 0 ? null : List[0];
        }

        /// <summary>
        /// Método que devolve o grupo de de produtos da localização
        /// </summary>
        /// <returns>Retorna Lista do grupo de produtos onde o POD pertence</returns>
        public GestaoEspacosProdutoLocalList GetGrupoProdutosEspacos()
        {
            GestaoEspacosProdutoLocalList List = new GestaoEspacosProdutoLocalList(Sige3AppBase.Database);
            List.SelectByLocal(this);
            return List;
        }

        /// <summary>
        /// Método que devolve a lista do produto
        /// </summary>
        /// <returns>Retorna a lista de produtos Gestão Espaços</returns>
        public ProdutoGrupoList GetGruposGE()
        {
            GestaoEspacosProdutoLocalList list = GetGrupoProdutosEspacos();
            // Returns null rather than an empty list when the location has no product groups, so
            // callers must check for null.
            if (list.Count == 0)
                return null;
            else 
            {
                ProdutoGrupoList plist = new ProdutoGrupoList(Sige3AppBase.Database);
                foreach (GestaoEspacosProdutoLocal p in list)
                {
                    // Each product-location link adds its group, so a group linked twice appears
                    // twice.
                    plist.Add(p.ProdutoGrupo);
                }
                return plist;
            }
        }

        /// <summary>
        /// Método que devolve o grupo de produtos de gestão de espaços
        /// </summary>
        /// <returns>Retorna o grupo produtos</returns>
        public ProdutoGrupo GetGruposProdutosGE()
        {
            // Queries the database twice when rows exist. It returns the first link's group, or
            // null when there are none.
            return GetGrupoProdutosEspacos().Count == 0 ? null : GetGrupoProdutosEspacos()[0].ProdutoGrupo;
        }
        
        #endregion

        public enum Errors
        {
            none,
            PontosAcessoNotNull,
            LotacaoNotNull,
            NomeNull,
        }
        /// <summary>
        /// Obtém o acesso local através do valor externalID
        /// </summary>
        /// <param name="externalID">ID Externo</param>
        /// <returns>Acesso local ou null</returns>
        public static AcessoLocal GetByExternalID(string externalID)
        {
            var list = new AcessoLocalList(Sige3AppBase.Database);
            list.SelectByExternalID(externalID);
            // Null when no location has this external ID. If several match, the first row returned
            // wins.
            return list.FirstOrDefault();
        }

    }

    /// <summary>
    /// Lista de locais de acesso.
    /// </summary>
    public class AcessoLocalList : tblAcessoLocalList<AcessoLocal>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="db"></param>
        public AcessoLocalList(Sige3Database db)
            : base(db)
        { }

        /// <summary>
        /// Cria uma cópia desta própria.
        /// </summary>
        /// <returns></returns>
        public new AcessoLocalList Clone()
        {
            return (AcessoLocalList)MemberwiseClone();
        }

        /// <summary>
        /// Cria uma instancia de um local de acesso.
        /// </summary>
        /// <param name="database"></param>
        /// <returns></returns>
        protected override AcessoLocal CreateItem(Sige3Database database)
        {
            return new AcessoLocal(database);
        }

        public void OrderByNome()
        {
            this.Sort(SortNome);
        }

        private int SortNome(AcessoLocal p1, AcessoLocal p2)
        {
            return MioCompare.String(p1.Nome, p2.Nome);
        }
        public static AcessoLocalList SelectAll(Sige3Database Sige3Database)
        {
            AcessoLocalList List = new AcessoLocalList(Sige3Database);
            List.SelectAll();
            return List;
        }
        public static AcessoLocalList SelectForGE(Sige3Database Sige3Database)
        {
            AcessoLocalList List = new AcessoLocalList(Sige3Database);
            List.SelectLocalForGE();
            return List;
        }

        /// <summary>
        /// Obtém lista de Acessos locais, excluindo aquele que possui o Id = id, passado por parâmetro
        /// </summary>
        /// <param name="db">Base de dados</param>
        /// <param name="id">ID a excluir</param>
        /// <returns>Lista de acessos</returns>
        public static AcessoLocalList SelectAllExcludingID(Sige3Database db, long id)
        {
            AcessoLocalList list = new AcessoLocalList(db);
            list.SelectAll();

            // Iterates backwards so RemoveAt does not shift indices that are still to be visited.
            // All rows with the ID are removed, not only the first.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i].ID == id)
                    list.RemoveAt(i);
            }

            return list;
        }

        /// <summary>
        /// Obtém a lista de Acessos Locais onde o parametro ParentLocalId e igual ao id passado por parametro
        /// </summary>
        /// <param name="db">Base de dados</param>
        /// <param name="id">Id</param>
        /// <returns>Lista de acessos</returns>
        internal static AcessoLocalList SelectFilhosByID(Sige3Database db, long id)
        {
            AcessoLocalList List = new AcessoLocalList(db);
            List.SelectFilhosRowbyID(id);
            return List;
        }

        /// <summary>
        /// Obtém todos os Acessos Locais
        /// </summary>
        /// <returns>Lista de Acessos</returns>
        public static AcessoLocalList GetAll()
        {
            AcessoLocalList List = new AcessoLocalList(Sige3AppBase.Database);
            List.SelectAll();
            return List;
        }
    }

    /// <summary>
    /// Links a location to a group occupancy configuration. A location may have only one such link
    /// (see ExisteConfiguracao).
    /// </summary>
    public class AcessoLocalLotacao : tblAcessoLocalLotacao
    {
        private AcessoLocal _Local;
        private AcessoLotacaoGrupoUtilizador _AcessoLotacao;
        public Errors Error;

        #region //--- Constructors ---//
        /// <summary>
        /// Construtor de classe
        /// </summary>
        /// <param name="db"></param>
        public AcessoLocalLotacao(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = DateTime.Now;
            USR = 0;
            PC = 0; 
        }
        #endregion

        #region //--- Campos: Índices ---//
        /// <summary>
        /// Obtém Local
        /// </summary>
        public AcessoLocal Local
        {
            get
            {
                return GetLocal();
            }
            set
            {
                SetLocal(value);
            }
        }
        /// <summary>
        /// Obtém local por intermédio da referência.
        /// </summary>
        /// <returns>Retorna Local</returns>
        AcessoLocal GetLocal()
        {
            if (_Local == null)
                _Local = AcessoLocal.GetByID(Database, this.refAcessoLocal);
            return _Local;
        }
        /// <summary>
        /// Grava Local
        /// </summary>
        /// <param name="value">AcessoLocal</param>
        void SetLocal(AcessoLocal value)
        {
            if (value == null)
                this.refAcessoLocal = 0;
            else
                this.refAcessoLocal = value.ID;
        }

        /// <summary>
        /// Referência AcessoLocal
        /// </summary>
        public override long refAcessoLocal
        {
            get
            {
                return base.refAcessoLocal;
            }
            set
            {
                // Resets the cached location so Local reloads for the new reference.
                base.refAcessoLocal = value;
                _Local = null;
            }
        }
        /// <summary>
        /// Obtém o nome da AcessoLocal
        /// </summary>
        public string LocalNome
        {
            // Returns an empty string, not null, when the location cannot be found.
            get { return Local == null ? "" : Local.Nome; }
        }

        /// <summary>
        /// Obtém o grupo da configuração de lotação grupo
        /// </summary>
        public AcessoLotacaoGrupoUtilizador AcessoLotacao
        {
            get
            {
                return GetAcessoLotacao();
            }
            set
            {
                SetAcessoLotacao(value);
            }

        }
        /// <summary>
        /// Obtém o grupo da configuração de lotação grupo
        /// </summary>
        /// <returns></returns>
        AcessoLotacaoGrupoUtilizador GetAcessoLotacao()
        {
            if (_AcessoLotacao == null)
                _AcessoLotacao = AcessoLotacaoGrupoUtilizador.GetByID(Database, this.refAcessoLotacao);
            return _AcessoLotacao;
        }
        /// <summary>
        /// Grava a referência da lotação grupo
        /// </summary>
        /// <param name="value"></param>
        void SetAcessoLotacao(AcessoLotacaoGrupoUtilizador value)
        {
            if (value == null)
                refAcessoLotacao = 0;
            else
                refAcessoLotacao = value.ID;
        }
        /// <summary>
        /// Referência AcessoLotacaoGrupoUtilizador
        /// </summary>
        public override long refAcessoLotacao
        {
            get
            {
                return base.refAcessoLotacao;
            }
            set
            {
                // Resets the cached configuration so AcessoLotacao follows the new reference.
                base.refAcessoLotacao = value;
                _AcessoLotacao = null;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Cria uma cópia de sí própria.
        /// </summary>
        /// <returns></returns>
        public new AcessoLocalLotacao Clone()
        {
            return (AcessoLocalLotacao)MemberwiseClone();
        }

        /// <summary>
        /// Propriedade de Xaml QuickSearch. Devolve uma string vazia.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Clear all linked pointers objects, used in cloning methods.
        /// </summary>
        protected override void ClearPointers()
        {
            _Local = null;
            _AcessoLotacao = null;
        }

        /// <summary>
        /// Devolve um elemento a vazio do tipo AcessoLocalLotacaoList.
        /// </summary>
        /// <returns></returns>
        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoLocalLotacaoList(Database);
        }
        #endregion

        #region Error Function
        /// <summary>
        /// Devolve as mesangens de erros do sistema.
        /// </summary>
        /// <returns>Retorna uma string referente a mensagem de erro</returns>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Devolve as mesangens de erros do sistema.
        /// </summary>
        /// <param name="error"></param>
        /// <returns>Retorna uma string referente a mensagem de erro</returns>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.ExistsLotacal:
                    return MioResources.Ja_existe_esta_configuracao;
                case Errors.NoLocal:
                    return MioResources.Escolher_local;
            }
            return "";
        }
        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        #endregion

        #region Operations
        public override bool CanUpdate()
        {
            Error = Errors.none;
            
            // Checked before NoLocal. The NoLocal check below is not gated by NoError, so a
            // missing location overrides ExistsLotacal as the reported error.
            if (NoError && ExisteConfiguracao())
                Error = Errors.ExistsLotacal;
            // Loads the location through the cached Local. A reference of 0 or an unknown ID fails
            // here.
            if (Local == null)
                Error = Errors.NoLocal;

            return NoError;
        }

        private bool ExisteConfiguracao()
        {
            AcessoLocalLotacaoList list = new AcessoLocalLotacaoList(Sige3AppBase.Database);
            // Any other row for the same location counts as a duplicate, whatever its
            // configuration. The row's own ID is skipped so re-saving an existing link is allowed.
            // For a new row (ID 0), any existing row blocks the save.
            list.SelectRowByAcessoLocal(this.refAcessoLocal);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].ID != this.ID)
                    return true;
            }
            return false;   
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        #endregion

        #region Select

        public static AcessoLocalLotacao GetByID(Sige3Database db, long ID)
        {
            AcessoLocalLotacao item = new AcessoLocalLotacao(db);
            if (!item.Select(ID))
                return null;
            else
                return item;
        }
        #endregion

        public enum Errors
        {
            none,
            ExistsLotacal,
            NoLocal,
        }
    }

    public class AcessoLocalLotacaoList : tblAcessoLocalLotacaoList<AcessoLocalLotacao>
    {
        public AcessoLocalLotacaoList(Sige3Database db)
            : base(db)
        { }
        public new AcessoLocalLotacaoList Clone()
        {
            return (AcessoLocalLotacaoList)MemberwiseClone();
        }
        protected override AcessoLocalLotacao CreateItem(Sige3Database database)
        {
            return new AcessoLocalLotacao(database);
        }
    }

    /// <summary>
    /// Classe AcessoLocalUtilizador que define de forma auxiliar o histórico do cartão.
    /// </summary>
    public class AcessoLocalUtilizador : regAcessoLocalUtilizador
    {
        public Errors Error;

        #region //--- Constructors ---//
        
        /// <summary>
        /// Construtor da Classe AcessoLocalUtilizador.
        /// </summary>
        /// <param name="db">Base de dados.</param>
        public AcessoLocalUtilizador(Sige3Database db)
            : base(db)
        { }
        #endregion

        #region AcessoLocalUtilizador
        private AcessoLocal _Local;
        #endregion

        #region Business
        /// <summary>
        /// Método que verifica se a tentativa de acesso do utilizador está dentro do tempo estabelecido entre tentativas de acesso.
        /// </summary>
        /// <param name="artemp">Regra de tentativas de acesso, num intervalo de tempo.</param>
        /// <returns>Retorna verdadeiro se o tempo é válido e falso caso não o seja.</returns>
        internal bool DentroTempo(AcessoRegra artemp)
        {
            // The boundary is inclusive. For example, with Data 10:00 and Tempo 5, this is true up
            // to and including 10:05 and false from 10:05 plus any time. Database time is used,
            // not the local clock.
            if (Sige3AppBase.Database.GetNow() <= this.Data.AddMinutes(artemp.Tempo))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Tipo de acesso ao local associado.
        /// </summary>
        public AccessTypes Tipo
        {
            // AcessoTipo stores the enum as an int, so values outside AccessTypes cast through
            // unchanged.
            get { return (AccessTypes)AcessoTipo; }
            set { AcessoTipo = (int)value; }
        }

        /// <summary>
        /// Método que verifica o tempo entre acessos repetidos.
        /// </summary>
        /// <param name="tempo">Tempo de definição de acessos simultâneos.</param>
        /// <returns>Retorna verdadeiro caso o tempo entre acessos simultâneos seja válido, falso caso não.</returns>
        internal bool TempoAcessosRepetidos(int tempo)
        {
            // The boundary is strict, the reverse of DentroTempo. For example, with Data 10:00 and
            // tempo 2, this is true only after 10:02, and false at exactly 10:02.
            if (Sige3AppBase.Database.GetNow() > this.Data.AddMinutes(tempo))
                return true;
            else
                return false;
        }
        #endregion

        #region Error Function
        /// <summary>
        /// Devolve as mesangens de erros do sistema.
        /// </summary>
        /// <returns>Retorna uma string referente a mensagem de erro</returns>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Devolve as mesangens de erros do sistema.
        /// </summary>
        /// <param name="error"></param>
        /// <returns>Retorna uma string referente a mensagem de erro</returns>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }
        }
        /// <summary>
        /// Valor booleano referente ao estado do erro.
        /// </summary>
        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }
        #endregion

        #region Operations
        /// <summary>
        /// Método que valida se um acesso a um local pode ser actualizado, caso contrário retorna tipo de erro. 
        /// </summary>
        /// <returns>Retorna verdadeiro se o registo puder ser actualizado e falso caso não.</returns>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }
        
        /// <summary>
        /// Método que valida se um acesso a um local pode ser apagado, caso contrário retorna tipo de erro.
        /// </summary>
        /// <returns>Retorna verdadeiro se o registo puder ser apagado e falso caso não.</returns>
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        #endregion

        /// <summary>
        /// Método que devolve a instancia de uma lista do tipo AcessoLocalUtilizadorList. 
        /// </summary>
        /// <returns></returns>
        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoLocalUtilizadorList(base.Database);
        }
        /// <summary>
        /// Propriedade do objecto.
        /// </summary>
        public override string DisplayName
        {
            get { return ""; }
        }

        /// <summary>
        /// Clear all linked pointers objects, used in cloning methods.
        /// </summary>
        protected override void ClearPointers()
        { }

        /// <summary>
        /// Propriedade que devolve o local associado com o Utilizador.
        /// </summary>
        public AcessoLocal Local
        {
            get
            {
                // The location is looked up once per record and cached. The reference has no
                // setter here, so the cache is never invalidated.
                if (_Local == null)
                    _Local = AcessoLocal.GetByID(Sige3AppBase.Database, refAcessoLocal);
                return _Local;
            }
        }

        public enum Errors
        {
            none,
        }
    }

    /// <summary>
    /// Classe que representa uma lista do histórico de movimentos de cartões.
    /// </summary>
    public class AcessoLocalUtilizadorList : regAcessoLocalUtilizadorList<AcessoLocalUtilizador>
    {
        /// <summary>
        /// Construtor da Classe AcessoLocalUtilizadorList.
        /// </summary>
        /// <param name="db">Base de dados.</param>
        public AcessoLocalUtilizadorList(Sige3Database db)
            : base(db)
        { }

        /// <summary>
        /// Método que cria uma instancia de um elemento da lista do tipo AcessoLocalUtilizador.
        /// </summary>
        /// <param name="database">Base de dados.</param>
        /// <returns>Retorna uma instancia do elemento.</returns>
        protected override AcessoLocalUtilizador CreateItem(Sige3Database database)
        {
            return new AcessoLocalUtilizador(database);
        }

        /// <summary>
        /// Obtém o local e o cartão
        /// </summary>
        /// <param name="db">Base de Dados</param>
        /// <param name="al">Local de acesso</param>
        /// <param name="c">cartão</param>
        /// <returns>Devolve um registo de acesso local utilizador</returns>
        internal static AcessoLocalUtilizador GetLastByLocalCartao(Sige3Database db, AcessoLocal al, QuabeLor.Business.Cartoes.Cartao c)
        {
            AcessoLocalUtilizadorList List = new AcessoLocalUtilizadorList(db);
            // Null location or card returns null before any query.
            if (al == null || c == null)
                return null;
            // Filters by the card's user rather than the card, so history from other cards of the
            // same user is included. Result order is that of the select.
            List.SelectRowByUtilizadorLocal(c.refUtilizador, al.ID);
            return List.Count == 0 ? null : List[0];
        }

        /// <summary>
        /// Processa um select por intermédio do Cartão
        /// </summary>
        /// <param name="c"></param>
        internal void SelectRowByCartao(QuabeLor.Business.Cartoes.Cartao c)
        {
            // A null card leaves the list unchanged and empty instead of throwing.
            if (c == null)
                return;
            SelectRowByUtilizador(c.refUtilizador);
        }

        /// <summary>
        /// Obtém a lista AcessoLocalUtilizador por intermédio do utilizador
        /// </summary>
        /// <param name="ID">Identificador de registo</param>
        /// <returns></returns>
        public static AcessoLocalUtilizadorList GetRowByUtilizador(long ID)
        {
            AcessoLocalUtilizadorList List = new AcessoLocalUtilizadorList(Sige3AppBase.Database);
            List.SelectRowByUtilizador(ID);
            return List;
        }

        /// <summary>
        /// Valida tempo de acessos repetidos em cada um dos elementos da lista de Acesso Local Utilizador.
        /// </summary>
        /// <param name="tempo">Tempo entre acessos repetidos.</param>
        /// <returns>Retorna verdadeiro se o tempo entre acessos repetidos é válido para todos os elementos na lista.</returns>
        internal bool TempoAcessosRepetidos(int tempo)
        {
            // Every record must be past the repeat interval. One recent record fails the whole
            // list, and an empty list returns true.
            for (int i = 0; i < Count; i++)
            {
                if (!this[i].TempoAcessosRepetidos(tempo))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Obtem o ultimo acesso do utilizador, através da ordem inversa pelo campo ID
        /// </summary>
        /// <param name="sige3Database">Base de Dados</param>
        /// <param name="ut">Utilizador</param>
        /// <returns></returns>
        internal static AcessoLocalUtilizador GetLastValid(Sige3Database sige3Database, QuabeLor.Business.Utilizadores.Utilizador ut)
        {
            AcessoLocalUtilizadorList Lista = new AcessoLocalUtilizadorList(sige3Database);
            // A computer with refLocal 0 is not bound to a location, so the user's history across
            // all locations is searched.
            if (Sige3AppBase.Info.Computer.refLocal == 0)
                Lista.SelectRowByUtilizador(ut.ID);
            else
                Lista.SelectRowByUtilizadorLocal(ut.ID, Sige3AppBase.Info.Computer.refLocal);
            // Sorting by ID descending makes the newest inserted record first, on the assumption
            // that IDs grow with insertion. Returns null when the user has no history.
            Lista.Sort((ua1, ua2) => -Comparer<long>.Default.Compare(ua1.ID, ua2.ID));
            return Lista.FirstOrDefault();
        }
    }

    /// <summary>
    /// Occupancy limit for a user group at a location. Deleting it soft-deletes the location links
    /// that point to it.
    /// </summary>
    public partial class AcessoLotacaoGrupoUtilizador : tblAcessoLotacaoGrupoUtilizador
    {
        public Errors Error;

        #region //--- Constructors ---//
        public AcessoLotacaoGrupoUtilizador(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = DateTime.Now;
            USR = 0;
            PC = 0; 
        }
        #endregion

        #region //--- Campos: Índices ---//
        /// <summary>
        /// Obtém o UtilizadorGrupo
        /// </summary>
        public UtilizadorGrupo GrupoUtilizador
        {
            get
            {
                return GetGrupoUtilizador();
            }
            set
            {
                SetGrupoUtilizador(value);
            }

        }
        /// <summary>
        /// Obtém o UtilizadorGrupo, por intermédio do refGrupoUtilizador
        /// </summary>
        /// <returns></returns>
        UtilizadorGrupo GetGrupoUtilizador()
        {
            // A refGrupoUtilizador of 0 is still passed to Select.
            if (_GrupoUtilizador == null)
                _GrupoUtilizador = UtilizadorGrupo.Select(Database, this.refGrupoUtilizador);
            return _GrupoUtilizador;
        }
        void SetGrupoUtilizador(UtilizadorGrupo value)
        {
            if (value == null)
                refGrupoUtilizador = 0;
            else
                refGrupoUtilizador = value.ID;
        }
        public override long refGrupoUtilizador
        {
            get
            {
                return base.refGrupoUtilizador;
            }
            set
            {
                // Resets the cached group so GrupoUtilizador reloads for the new reference.
                base.refGrupoUtilizador = value;
                _GrupoUtilizador = null;
            }
        }
        /// <summary>
        /// Obtém o nome do grupo de utilizadores
        /// </summary>
        public string GrupoNome
        {
            // Returns an empty string when the group cannot be found.
            get { return GrupoUtilizador == null ? "" : GrupoUtilizador.Nome; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Cria uma cópia de sí própria.
        /// </summary>
        /// <returns></returns>
        public new AcessoLotacaoGrupoUtilizador Clone()
        {
            return (AcessoLotacaoGrupoUtilizador)MemberwiseClone();
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Clear all linked pointers objects, used in cloning methods.
        /// </summary>
        protected override void ClearPointers()
        {
            _GrupoUtilizador = null;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoLotacaoGrupoUtilizadorList(Database);
        }
        #endregion

        #region Error Function
        /// <summary>
        /// Devolve as mesangens de erros do sistema.
        /// </summary>
        /// <returns>Retorna uma string referente a mensagem de erro</returns>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Devolve as mesangens de erros do sistema.
        /// </summary>
        /// <param name="error"></param>
        /// <returns>Retorna uma string referente a mensagem de erro</returns>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }
        }
        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }
        #endregion

        #region Operations
        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override bool Delete()
        {
            bool res = false;

            // Linked AcessoLocalLotacao rows are marked deleted only after this record is deleted
            // successfully.
            res = base.Delete();

            if (res)
            {
                DeleteinLotacao();
            }
            return res;
        }
        private void DeleteinLotacao()
        {
            AcessoLocalLotacaoList List = new AcessoLocalLotacaoList(Sige3AppBase.Database);
            // Selects the links by this configuration's ID, not by location. Each is saved through
            // Update, so its own CanUpdate rules apply.
            List.SelectRowByAcessoLotacao(ID);

            for (int i = 0; i < List.Count; i++)
            {
                List[i].deleted = Deleteds.Deleted;
                List[i].Update();
            }
        }
        #endregion

        #region Select
        public static AcessoLotacaoGrupoUtilizador GetByID(Sige3Database db, long ID)
        {
            AcessoLotacaoGrupoUtilizador item = new AcessoLotacaoGrupoUtilizador(db);
            if (!item.Select(ID))
                return null;
            else
                return item;
        }
        #endregion

        public enum Errors
        {
            none,
        }
    }
}
