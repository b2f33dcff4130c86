/*
 * Links a user to a terminal with an access profile. The user, terminal and profile are loaded
 * lazily from their ref IDs and cached. Each ref ID setter drops its cache, so the next read
 * reloads for the new ID. CanUpdate runs three checks in order and stores the first failure in
 * Error. The checks are: a terminal is set, the same user has no other row with the same terminal
 * and profile, and the user has at most four rows on that terminal. ErrorMsg maps Error to a
 * resource string, and the static Insert helper adds a row with the default profile.
 */
using System;

using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Biometria
{
    public class BUtilizadorAcessoTerminal : BioUtilizadorAcessoTerminal
    {
        #region CONSTRUCTORS

        /// <summary>
        /// New rows start not deleted, stamped with the current time, and with user and machine
        /// fields set to 0.
        /// </summary>
        public BUtilizadorAcessoTerminal(Sige3Database db) : base(db)
        {
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        #endregion // CONSTRUCTORS

        #region Instances
        /// <summary>
        /// Caches for the pointer properties. A null cache means not loaded yet or not found, so a
        /// failed lookup is retried on every read.
        /// </summary>
        private Utilizador _Utilizador = null;
        private BTerminal _Terminal = null;
        private BPerfilAcesso _PerfilAcesso = null;
        #endregion

        #region POINTERS

        public string UtilizadorNome
        {
            get
            {
                // Gives an empty string when the user cannot be loaded.
                return (Utilizador != null) ? Utilizador.Nome : "";
            }
        }

        /// <summary>Pointer</summary>                                                          
        public Utilizador Utilizador
        {
            get { return GetUtilizador(); }
            set { SetUtilizador(value); }
        }

        /// <summary>Pointer</summary>                                                          
        public Utilizador AllUtilizador
        {
            // Shares the _Utilizador cache with Utilizador, so whichever getter loads first fills
            // it for both. Only a load made here can return a deleted user.
            get { return GetAllUtilizador(); }
            set { SetUtilizador(value); }
        }

        /// <summary>Pointer Expand</summary>                                                   
        private Utilizador GetUtilizador()
        {
            if (_Utilizador != null) return _Utilizador;

            _Utilizador = new Utilizador(Database);
            // A failed Select discards the new object, so the getter returns null and queries
            // again next time.
            if (!_Utilizador.Select(refUtilizadorID))
                _Utilizador = null;

            return _Utilizador;
        }

        /// <summary>Pointer Expand</summary>                                                   
        private Utilizador GetAllUtilizador()
        {
            if (_Utilizador != null) return _Utilizador;

            _Utilizador = new Utilizador(Database);
            if (!_Utilizador.SelectIncludingDeleteds(refUtilizadorID))
                _Utilizador = null;

            return _Utilizador;
        }

        /// <summary>
        /// A null value clears the link to 0. The assignment goes through the overridden setter, so
        /// the cache is dropped as well.
        /// </summary>
        private void SetUtilizador(Utilizador value)
        {
            if (value == null)
                refUtilizadorID = 0;
            else
                refUtilizadorID = value.UtilizadorID;
        }

        public override long refUtilizadorID
        {
            get { return base.refUtilizadorID; }
            set
            {
                base.refUtilizadorID = value;
                // Drops the cached user so the next read loads the user for the new ID.
                _Utilizador = null;
            }
        }

        public string TerminalNome
        {
            get
            {
                return (Terminal != null) ? Terminal.Nome : "";
            }
        }
        /// <summary>Pointer</summary>                                                          
        public BTerminal Terminal
        {
            get { return GetTerminal(); }
            set { SetTerminal(value); }
        }

        /// <summary>Pointer Expand</summary>                                                   
        private BTerminal GetTerminal()
        {
            if (_Terminal != null) return _Terminal;

            _Terminal = new BTerminal(Database);
            if (!_Terminal.Select(refTerminalID))
                _Terminal = null;

            return _Terminal;
        }

        private void SetTerminal(BTerminal value)
        {
            if (value == null)
                refTerminalID = 0;
            else
                refTerminalID = value.TerminalID;
        }

        public override long refTerminalID
        {
            get { return base.refTerminalID; }
            set
            {
                base.refTerminalID = value;
                // Drops the cached terminal so that TerminalNome and Terminal reflect the new ID.
                _Terminal = null;
            }
        }

        public string PerfilAcessoNome
        {
            // When no profile is linked or it cannot be loaded, MioResources.Total is shown
            // instead of a name.
            get { return (PerfilAcesso != null) ? PerfilAcesso.Nome : MioResources.Total; }
        }

        /// <summary>Pointer</summary>
        public BPerfilAcesso PerfilAcesso
        {
            get { return GetPerfilAcesso(); }
            set { SetPerfilAcesso(value); }
        }

        /// <summary>Pointer Expand</summary>                                                   
        private BPerfilAcesso GetPerfilAcesso()
        {
            if (_PerfilAcesso != null) return _PerfilAcesso;

            _PerfilAcesso = new BPerfilAcesso(Database);
            if (!_PerfilAcesso.Select(refPerfilAcessoID))
                _PerfilAcesso = null;

            return _PerfilAcesso;
        }

        private void SetPerfilAcesso(BPerfilAcesso value)
        {
            if (value == null)
                refPerfilAcessoID = 0;
            else
                refPerfilAcessoID = value.PerfilAcessoID;
        }

        public override long refPerfilAcessoID
        {
            get { return base.refPerfilAcessoID; }
            set
            {
                base.refPerfilAcessoID = value;
                // Drops the cached profile so the next read matches the new ID.
                _PerfilAcesso = null;
            }
        }
        #endregion // POINTERS

        #region Errors
        /// <summary>
        /// Set by CanUpdate and CanDelete, and read by NoError and ErrorMsg().
        /// </summary>
        public BUtilizadorAcessoTerminal.Errors Error;
        #endregion

        public BUtilizadorAcessoTerminal Clone()
        {
            // Shallow copy: the clone keeps the same ID and shares any cached user, terminal and
            // profile objects.
            return (BUtilizadorAcessoTerminal)MemberwiseClone();
        }

        public bool Equals(BUtilizadorAcessoTerminal item)
        {
            if (item == null) return false;

            // Equality is by ID only, so two unsaved rows that both have ID 0 compare equal.
            return (item.ID == ID);
        }

        private void ClearPointers()
        {
        }

        public bool Select(long ID)
        {
            ClearPointers();
            return base.Select(ID);
        }

        public override String ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public String ErrorMsg(BUtilizadorAcessoTerminal.Errors error)
        {
            switch (error)
            {
                case BUtilizadorAcessoTerminal.Errors.PerfilNull: return MioResources.TemSelecionarPerfil_;
                case BUtilizadorAcessoTerminal.Errors.TerminalNull: return MioResources.TemSelecionarTerminal_;
                case BUtilizadorAcessoTerminal.Errors.PerfillExistente: return MioResources.OPerfilSelecionadoParaTerminalJaExiste_;
                case BUtilizadorAcessoTerminal.Errors.MaxPerfil: return MioResources.NaoPodeAdicionarMaisPerfisAoTerminal_;
                default: return "";
            }
        }

        public override bool NoError
        {
            get { return (Error == BUtilizadorAcessoTerminal.Errors.none); }
        }

        public override bool CanUpdate()
        {
            // Error is reset first. Each later check runs only while NoError holds, so only the
            // first failure is kept.
            Error = BUtilizadorAcessoTerminal.Errors.none;
            if (NoError && refTerminalID == 0) Error = BUtilizadorAcessoTerminal.Errors.TerminalNull;
            if (NoError && !VerificaPerfilTerminal()) Error = BUtilizadorAcessoTerminal.Errors.PerfillExistente;
            if (NoError && !ContaPerfis()) Error = BUtilizadorAcessoTerminal.Errors.MaxPerfil;

            return NoError;
        }

        /// <summary>
        /// Counts this user's rows on this terminal. More than four is always rejected. Exactly
        /// four passes only when this row is one of them, as happens on an update. For example, a
        /// new row with ID 0 against four stored rows gets MaxPerfil, while editing one of those
        /// four passes.
        /// </summary>
        private bool ContaPerfis()
        {
            BUtilizadorAcessoTerminalList rowlist = new BUtilizadorAcessoTerminalList(Database);
            rowlist.SelectRowByUtilizadorTerminal(refUtilizadorID, refTerminalID);
            if (rowlist.Count > 4)
                return false;
            else if (rowlist.Count == 4)
            {
                foreach (BUtilizadorAcessoTerminal row in rowlist)
                {
                    if (row.ID == ID) return true;
                }
                return false;
            }
            else
                return true;
        }

        private bool VerificaPerfilTerminal()
        {
            BUtilizadorAcessoTerminalList rowlist = new BUtilizadorAcessoTerminalList(Database);
            // Loads every row of the user, across all terminals, and filters in memory below.
            rowlist.SelectRowByUtilizadorID(refUtilizadorID);

            foreach (BUtilizadorAcessoTerminal row in rowlist)
            {
                // Another row (different ID) with the same terminal and profile makes this row a
                // duplicate. The row itself is skipped so it can be updated.
                if ((row.refTerminalID == refTerminalID) && (row.refPerfilAcessoID == refPerfilAcessoID) && row.ID != ID)
                    return false;
            }
            return true;
        }

        public override bool CanDelete()
        {
            // Deleting has no preconditions here and always succeeds.
            Error = BUtilizadorAcessoTerminal.Errors.none;

            return NoError;
        }

        public static BUtilizadorAcessoTerminal GetByID(Sige3Database db, long ID)
        {
            BUtilizadorAcessoTerminal response = new BUtilizadorAcessoTerminal(db);
            // The result of Select is ignored, so a missing ID still returns an object carrying
            // the constructor defaults.
            response.Select(ID);

            return response;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BUtilizadorAcessoTerminalList(Database);
        }

        public override String DisplayName
        {
            get { return ""; }
        }

        public enum Errors { none, TerminalNull, PerfilNull, PerfillExistente, MaxPerfil }

        internal static void Insert(long userid, long terminalid)
        {
            BUtilizadorAcessoTerminal acesso = new BUtilizadorAcessoTerminal(Sige3AppBase.Database);
            acesso.refUtilizadorID = userid;
            acesso.refTerminalID = terminalid;
            // The profile comes from BPerfilAcessoList.GetDefault and NivelAdmin is set to 0. The
            // result of Insert is not checked.
            acesso.refPerfilAcessoID = BPerfilAcessoList.GetDefault();
            acesso.NivelAdmin = 0;
            acesso.Insert();
        }
    }
}
