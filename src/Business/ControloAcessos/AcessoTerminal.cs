/*
 * Describes a terminal configuration row that references a CAN card, an Ethernet card and a
 * biometric terminal, plus either an access point or a refeitorio, each backed by a lazily loaded
 * object. Before saving, Update keeps the access point and refeitorio references exclusive, and
 * CanUpdate requires at least one of them to be set. The list type selects rows by access point,
 * posto, card or terminal and offers lookups and bulk deletes over them. The rgLotacao types read
 * a Lotacao value per user group from their own rows.
 */
using System;
using QuabeLor.Business.Biometria;
using QuabeLor.Business.Biometria.ActivitySync;
using QuabeLor.Business.Config.RedesEthernet;
using QuabeLor.Business.Config.RedeSIGE.RedesCan;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;

namespace QuabeLor.Business.ControloAcessos
{
    public class AcessoTerminal : tblAcessoTerminal
    {
        /// <summary>
        /// Cached linked objects, each filled on first read. The CAN, Ethernet, access point and
        /// refeitorio caches are also reset when their reference changes.
        /// </summary>
        private RedeCanCard _placacan;
        private RedeEthernet _placaEthernet;
        private BTerminal _Bioterminal;
        private AcessoPonto _acessoponto;
        public Errors Error = Errors.none;

        public AcessoTerminal(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = DateTime.Now;
            USR = 0;
            PC = 0;
        }

        #region Placa

        public RedeCanCard PlacaCan
        {
            get { return GetPlacaCan(); }
            set { SetPlacaCan(value); }
        }

        /// <summary>
        /// Loads the card by refRedeCanCard on first read. A null result is not cached, so the
        /// lookup repeats on each read.
        /// </summary>
        public RedeCanCard GetPlacaCan()
        {
            if (_placacan == null)
            {
                _placacan = RedeCanCard.GetByID(Database, refRedeCanCard);
            }
            return _placacan;
        }

        void SetPlacaCan(RedeCanCard value)
        {
            if (value == null)
                refRedeCanCard = 0;
            else
                refRedeCanCard = value.ID;
        }

        public override long refRedeCanCard
        {
            get { return base.refRedeCanCard; }
            set
            {
                // Changing the card reference discards the cached card so PlacaCan and PlacaNome
                // follow the new ID.
                base.refRedeCanCard = value;
                _placacan = null;
            }
        }

        public string PlacaNome
        {
            get { return PlacaCan == null ? "" : PlacaCan.Nome; }
        }

        #endregion

        #region PlacaEthernet

        public RedeEthernet PlacaEthernet
        {
            get { return GetPlacaEthernet(); }
            set { SetPlacaEthernet(value); }
        }

        public RedeEthernet GetPlacaEthernet()
        {
            if (_placaEthernet == null)
            {
                _placaEthernet = RedeEthernet.GetByID(Database, refRedeEthernet);
            }
            return _placaEthernet;
        }

        void SetPlacaEthernet(RedeEthernet value)
        {
            if (value == null)
                refRedeEthernet = 0;
            else
                refRedeEthernet = value.ID;
        }

        public override long refRedeEthernet
        {
            get { return base.refRedeEthernet; }
            set
            {
                base.refRedeEthernet = value;
                _placaEthernet = null;
            }
        }

        #endregion

        /// <summary>
        /// Loaded once from Sige3AppBase.Database by refBioterminal and then kept, since nothing in
        /// this class resets _Bioterminal. The property has no setter.
        /// </summary>
        public BTerminal Bioterminal
        {
            get
            {
                if (_Bioterminal != null)
                    return _Bioterminal;
                _Bioterminal = BTerminal.GetByID(Sige3AppBase.Database, refBioterminal);
                return _Bioterminal;
            }
        }

        #region AcessoPonto

        public AcessoPonto AcessoPonto
        {
            get { return GetAcessoPonto(); }
            set { SetAcessoPonto(value); }
        }

        public AcessoPonto GetAcessoPonto()
        {
            if (_acessoponto == null)
            {
                _acessoponto = AcessoPonto.Select(Database, refAcessoPonto);
            }
            return _acessoponto;
        }

        /// <summary>
        /// Stores AcessoPontoID as the reference, and 0 for null.
        /// </summary>
        void SetAcessoPonto(AcessoPonto value)
        {
            if (value == null)
                refAcessoPonto = 0;
            else
                refAcessoPonto = value.AcessoPontoID;
        }

        public override long refAcessoPonto
        {
            get { return base.refAcessoPonto; }
            set
            {
                base.refAcessoPonto = value;
                _acessoponto = null;
            }
        }

        #endregion

        /// <summary>
        /// Makes the access point and refeitorio references exclusive before saving, with the
        /// access point winning. With refAcessoPonto 5 and refRefeitorio 7, refRefeitorio becomes
        /// 0, so the second test sees 0 and refAcessoPonto stays 5. A refeitorio is kept only when
        /// refAcessoPonto is already 0.
        /// </summary>
        public override bool Update()
        {
            if (refAcessoPonto != 0)
                refRefeitorio = 0;
            if (refRefeitorio != 0)
                refAcessoPonto = 0;
            return base.Update();
        }

        public string AcessoNome
        {
            get { return AcessoPonto == null ? "" : AcessoPonto.Nome; }
        }

        #region refeitorio

        private Config.RedeSIGE.Refeitorios.Refeitorio _Refeitorio;

        public Config.RedeSIGE.Refeitorios.Refeitorio Refeitorio
        {
            get { return GetRefeitorio(); }
            set { SetRefeitorio(value); }
        }

        /// <summary>
        /// Same lazy load as the other references, keyed by refRefeitorio.
        /// </summary>
        public Config.RedeSIGE.Refeitorios.Refeitorio GetRefeitorio()
        {
            if (_Refeitorio == null)
            {
                _Refeitorio = Config.RedeSIGE.Refeitorios.Refeitorio.Select(Database, refRefeitorio);
            }
            return _Refeitorio;
        }

        void SetRefeitorio(Config.RedeSIGE.Refeitorios.Refeitorio value)
        {
            if (value == null)
                refRefeitorio = 0;
            else
                refRefeitorio = value.ID;
        }

        public override long refRefeitorio
        {
            get { return base.refRefeitorio; }
            set
            {
                base.refRefeitorio = value;
                _Refeitorio = null;
            }
        }

        public string RefeitorioNome
        {
            get { return Refeitorio == null ? "" : Refeitorio.Nome; }
        }

        #endregion

        /// <summary>
        /// Shallow copy that shares all cached linked objects with this row.
        /// </summary>
        public AcessoTerminal Clone()
        {
            return (AcessoTerminal) MemberwiseClone();
        }

        public override string DisplayName => "";

        /// <summary>
        /// Resets the access point, Ethernet and CAN caches. The refeitorio and biometric terminal
        /// caches keep their objects.
        /// </summary>
        protected override void ClearPointers()
        {
            _acessoponto = null;
            _placaEthernet = null;
            _placacan = null;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoTerminalList(Database);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public enum Errors
        {
            none = 0,
            PontoAcessoNull = 1,
            ExistsPonto,
            ExistsRefeitorio
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.PontoAcessoNull:
                    return MioResources.E_necessario_um_ponto_de_acesso;
                case Errors.ExistsPonto:
                    return MioResources.Esta_configuracao__ponto_de_acesso__ja_existe;
                case Errors.ExistsRefeitorio:
                    return MioResources.Esta_configuracao__refeitorio__ja_existe;
            }
            return "";
        }

        public override bool NoError => Error == Errors.none;

        /// <summary>
        /// Rejects only a row with neither an access point nor a refeitorio; both at zero gives
        /// PontoAcessoNull.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && refAcessoPonto == 0 && refRefeitorio == 0)
                Error = Errors.PontoAcessoNull;
            return NoError;
        }

        /// <summary>
        /// Looks among the terminals of the same access point for another row (different ID) with
        /// the same Valor that also has a biometric terminal. A row without an access point never
        /// matches.
        /// </summary>
        private bool ExistsPontoAcesso()
        {
            if (refAcessoPonto == 0)
                return false;
            var list = new AcessoTerminalList(AcessoPonto);
            for (var a = 0; a < list.Count; a++)
            {
                if (list[a].Valor == Valor && list[a].refAcessoPonto == refAcessoPonto && list[a].ID != ID &&
                    list[a].refBioterminal != 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when another row (different ID) uses the same refeitorio. A refRefeitorio of 0
        /// means no refeitorio and gives false.
        /// </summary>
        private bool ExistsRefeitorio()
        {
            if (refRefeitorio == 0)
                return false;
            var list = new AcessoTerminalList(Sige3AppBase.Database);
            list.SelectRowByRefeitorio(refRefeitorio);
            for (var a = 0; a < list.Count; a++)
            {
                if (list[a].refRefeitorio == refRefeitorio && list[a].ID != ID)
                    return true;
            }
            return false;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        #region GETS

        public static AcessoTerminal GetByID(Sige3Database db, long ID)
        {
            var b = new AcessoTerminal(db);
            if (!b.Select(ID))
                return null;
            return b;
        }

        #endregion
    }

    public class AcessoTerminalList : tblAcessoTerminalList<AcessoTerminal>
    {
        public AcessoTerminalList(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Needs a non-null point, because its Database is read before SelectByAcessoPonto runs.
        /// Rows are loaded by the point's ID.
        /// </summary>
        public AcessoTerminalList(AcessoPonto acessoPonto) : this(acessoPonto.Database)
        {
            SelectByAcessoPonto(acessoPonto);
        }

        private void SelectByAcessoPonto(AcessoPonto acessoPonto)
        {
            if (acessoPonto == null)
                return;
            this.SelectRowByAcessoPonto(acessoPonto.ID);
        }

        public AcessoTerminalList Clone()
        {
            return (AcessoTerminalList) MemberwiseClone();
        }

        protected override AcessoTerminal CreateItem(Sige3Database database)
        {
            return new AcessoTerminal(database);
        }

        /// <summary>
        /// Returns the Valor of the first row whose refAcessoPonto equals ap.ID. It returns 0 for a
        /// null point, an empty list or no match, so a stored Valor of 0 looks the same as no
        /// match. Example: rows (refAcessoPonto 2, Valor 8) and (2, 9) give 8 for point 2.
        /// </summary>
        public int GetValor(AcessoPonto ap)
        {
            if (ap == null)
                return 0;
            if (Count <= 0)
                return 0;
            for (var i = 0; i < Count; i++)
            {
                if (this[i].refAcessoPonto == ap.ID)
                    return this[i].Valor;
            }
            return 0;
        }

        #region Refeitorios

        /// <summary>
        /// Fills a new list with the refeitorio rows selected for the given posto.
        /// </summary>
        internal static AcessoTerminalList SelectByPosto(Sige3Database db, long postoid)
        {
            var l = new AcessoTerminalList(db);
            l.SelectRowRefeitorioByPosto(postoid);
            return l;
        }

        /// <summary>
        /// Index of the first row with that refeitorio ID, or -1 if there is none.
        /// </summary>
        internal int IndexOfRefeitorioID(long id)
        {
            for (var i = 0; i < Count; i++)
            {
                if (this[i].refRefeitorio == id)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Compares RefeitorioNome using ordinal, case-sensitive string equality. Each comparison
        /// may load that row's refeitorio, and rows with none compare as an empty name.
        /// </summary>
        internal int IndexOfRefeitorioNome(string nome)
        {
            for (var i = 0; i < Count; i++)
            {
                if (this[i].RefeitorioNome == nome)
                    return i;
            }
            return -1;
        }


        /// <summary>
        /// Never returns null: when no row has a refeitorio, it gives a new, unsaved AcessoTerminal
        /// on the application-wide database.
        /// </summary>
        public AcessoTerminal GetRefeitorio()
        {
            for (var i = 0; i < Count; i++)
            {
                if (this[i].refRefeitorio != 0)
                    return this[i];
            }
            return new AcessoTerminal(Sige3AppBase.Database);
        }

        #endregion

        /// <summary>
        /// Loads every row that references the CAN card and calls Delete on each.
        /// </summary>
        internal static void DeleteByPlanaCan(long placaid)
        {
            var l = new AcessoTerminalList(Sige3AppBase.Database);
            l.SelectByrefRedeCanCard(placaid);
            for (var f = 0; f < l.Count; f++)
            {
                l[f].Delete();
            }
        }

        /// <summary>
        /// Same as DeleteByPlanaCan, for rows that reference the Ethernet card.
        /// </summary>
        internal static void DeleteByPlanaEthernet(long placaid)
        {
            var l = new AcessoTerminalList(Sige3AppBase.Database);
            l.SelectByrefRedeEthernet(placaid);
            for (var f = 0; f < l.Count; f++)
            {
                l[f].Delete();
            }
        }

        /// <summary>
        /// Same pattern, for rows that reference the biometric terminal.
        /// </summary>
        internal static void DeleteByBioTerminal(long terminalid)
        {
            var l = new AcessoTerminalList(Sige3AppBase.Database);
            l.SelectRowByBioTerminal(terminalid);
            for (var f = 0; f < l.Count; f++)
            {
                l[f].Delete();
            }
        }

        /// <summary>
        /// Returns the biometric terminal of the first row whose refAcessoPonto equals
        /// AcessoPontoID and whose refBioterminal is non-zero, or null if there is none. ap must
        /// not be null.
        /// </summary>
        internal static BTerminal GetBioTerminalByAcessoPonto(AcessoPonto ap)
        {
            var list = new AcessoTerminalList(ap);
            for (var f = 0; f < list.Count; f++)
            {
                if (list[f].refAcessoPonto == ap.AcessoPontoID && list[f].refBioterminal != 0)
                {
                    return list[f].Bioterminal;
                }
            }
            return null;
        }

        /// <summary>
        /// For each row, flags and updates at most one linked object, chosen in the order biometric
        /// terminal, CAN card, Ethernet card, and then flags and updates the row itself. Example: a
        /// row with refBioterminal 3 and refRedeCanCard 9 has only terminal 3 flagged. The rows
        /// stay in the list.
        /// </summary>
        internal void ClearTerminais()
        {
            for (var f = 0; f < Count; f++)
            {
                if (this[f].refBioterminal > 0)
                {
                    this[f].Bioterminal.deleted = Deleteds.Deleted;
                    this[f].Bioterminal.Update();
                }
                else if (this[f].refRedeCanCard > 0)
                {
                    this[f].PlacaCan.deleted = Deleteds.Deleted;
                    this[f].PlacaCan.Update();
                }
                else if (this[f].refRedeEthernet > 0)
                {
                    this[f].PlacaEthernet.deleted = Deleteds.Deleted;
                    this[f].PlacaEthernet.Update();
                }
                this[f].deleted = Deleteds.Deleted;
                this[f].Update();
            }
        }

        /// <summary>
        /// Walks backwards so RemoveAt does not shift rows not yet checked. Each matching row is
        /// flagged, updated and removed from the in-memory list.
        /// </summary>
        internal void RemoveBioTerminal(long id)
        {
            for (var f = Count - 1; f >= 0; f--)
            {
                if (this[f].refBioterminal == id)
                {
                    this[f].deleted = Deleteds.Deleted;
                    this[f].Update();
                    RemoveAt(f);
                }
            }
        }
    }

    public class rgLotacao : regLotacao
    {
        public rgLotacao(Sige3Database db)
            : base(db)
        {
        }
    }

    public class rgLotacaoList : regLotacaoList<rgLotacao>
    {
        public rgLotacaoList(Sige3Database db)
            : base(db)
        {
        }

        protected override rgLotacao CreateItem(Sige3Database database)
        {
            return new rgLotacao(database);
        }

        /// <summary>
        /// Lotacao of the first row for that user group, or 0 when no row matches.
        /// </summary>
        internal int GetLotacao(long grupoid)
        {
            for (var f = 0; f < Count; f++)
            {
                if (this[f].refGrupoUtilizador == grupoid)
                    return this[f].Lotacao;
            }
            return 0;
        }

        /// <summary>
        /// Lotacao of the row with group 0. It also returns 0 when no such row exists.
        /// </summary>
        internal int GetLotacao()
        {
            return GetLotacao(0);
        }
    }
}
