/*
 * Business entity for a biometric terminal over the BioTerminal data row. It exposes the stored
 * integer columns as enum-typed properties and uses the model to decide which SDK generation
 * drives the device. It loads the referenced access point and canteen lazily and caches them until
 * Select runs again. Connection state and administrator rights are not cached: each read queries
 * the info row or the user-terminal link rows. CanUpdate requires a name and an IP address before
 * a save.
 */
using System;
using QuabeLor.Business.Biometria.enums;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Hardware;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Biometria
{
    // BTerminal --------------------------------------------------------------------
    /// <summary>
    /// A biometric terminal: its address, model (Tipo), working mode (Modo), the access point it
    /// guards and how its user ids map to users (TipoSincronizacao).
    /// </summary>
    public class BTerminal : Data.Sige3.BioTerminal
    {
        /// <summary>
        /// Caches for the referenced rows, cleared by Select. Setting refAcessoPonto or
        /// refRefeitorio directly leaves these caches as they were.
        /// </summary>
        private AcessoPonto _acessoPonto;
        private Refeitorio _refeitorio;

        // Error -------------------------------------------------------
        public enum Errors
        {
            none = 0,
            NomeVazio,
            IPVazio,
        }
        /// <summary>
        /// Set by CanUpdate and read through NoError and ErrorMsg; it holds only the first check
        /// that failed.
        /// </summary>
        public Errors Error;

        // constructor -------------------------------------------------
        public BTerminal(Data.Sige3.Sige3Database db)
            : base(db)
        {
            base.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            base.UPD = Types.MioTime.Now;
        }

        public BTerminal Clone()
        {
            return (BTerminal)this.MemberwiseClone();
        }

        public static BTerminal GetByID(Data.Sige3.Sige3Database db, long id)
        {
            BTerminal t = new BTerminal(db);
            if (!t.Select(id))
                return null;
            return t;
        }

        /// <summary>
        /// This method hides the base Select rather than overriding it, so that it can drop the
        /// cached access point and canteen. A call made through a BioTerminal reference runs the
        /// base method and keeps the caches.
        /// </summary>
        public bool Select(long ID)
        {
            _acessoPonto = null;
            _refeitorio = null;
            return base.Select(ID);
        }

        // Enum views of the stored ints --------------------------------
        public BioTerminalTipos Tipo
        {
            // A plain cast: a stored int that is not a defined BioTerminalTipos value still
            // converts, giving an unnamed enum value instead of an error.
            get { return (BioTerminalTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }
        /// <summary>
        /// Reads and writes the same column as Tipo, without the cast.
        /// </summary>
        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }

        /// <summary>
        /// Also a plain cast, so an undefined stored number passes through unchanged.
        /// </summary>
        public CanCardModes Modo
        {
            get { return (CanCardModes)base.Modo; }
            set { base.Modo = (int)value; }
        }
        public string ModoAsStr
        {
            get { return EnumT.ToString(this.Modo); }
        }

        public AccessTypes Sentido
        {
            get { return (AccessTypes)base.Sentido; }
            set { base.Sentido = (int)value; }
        }

        public SincronizacaoTipos TipoSincronizacao
        {
            get { return (SincronizacaoTipos)base.TipoSincronizacao; }
            set { base.TipoSincronizacao = (int)value; }
        }

        /// <summary>
        /// Models driven through the BioStar 2 SDK (BioV2); the others use the BioStar 1 calls.
        /// </summary>
        public bool IsV2
        {
            get
            {
                // Any model not listed, including an undefined stored value, counts as not V2.
                switch (this.Tipo)
                {
                    case BioTerminalTipos.BIOSTATION_2:
                    case BioTerminalTipos.BIOSTATION_A2:
                    case BioTerminalTipos.BIOSTATION_L2:
                    case BioTerminalTipos.FACESTATION_2:
                    case BioTerminalTipos.BIOENTRY_W2:
                    case BioTerminalTipos.BIOLITE_N2:
                    case BioTerminalTipos.XPASS_S2:
                    case BioTerminalTipos.XPASS2:
                    case BioTerminalTipos.FACELITE:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Last known connection state, kept in the terminal's info row (BTerminalInfo2).
        /// </summary>
        public bool Online
        {
            get
            {
                // The info row is queried on every read and never cached; a missing row counts as
                // offline.
                BTerminalInfo2 info = BTerminalInfo2List.SelectByTerminal(this);
                return info != null && info.Online;
            }
        }

        // Pointers ----------------------------------------------------
        public AcessoPonto AcessoPonto
        {
            get
            {
                if (_acessoPonto != null) return _acessoPonto;
                // A reference of zero or less means no access point, and no query is made.
                if (refAcessoPonto <= 0) return null;
                _acessoPonto = new AcessoPonto(Database);
                // A failed load leaves the cache null, so the next read queries again.
                if (!_acessoPonto.Select(refAcessoPonto))
                    _acessoPonto = null;
                return _acessoPonto;
            }
        }

        /// <summary>Canteen served by the terminal, or null.</summary>
        public Refeitorio Refeitorio
        {
            get
            {
                if (_refeitorio != null) return _refeitorio;
                // A missing canteen returns null without a query; a null result from GetByID is
                // not cached and is retried on the next read.
                if (refRefeitorio <= 0) return null;
                _refeitorio = Refeitorio.GetByID(Database, refRefeitorio);
                return _refeitorio;
            }
        }

        /// <summary>
        /// True when the user holds an administrator level on this terminal (a link row with
        /// NivelAdmin above zero).
        /// </summary>
        public bool IsAdmin(uint userid)
        {
            // The user id is passed together with this terminal's ID, and a fresh query runs on
            // each call. Any link row with NivelAdmin above zero is enough.
            BUtilizadorAcessoTerminalList list = new BUtilizadorAcessoTerminalList(Database);
            list.SelectRowByUtilizadorTerminal(userid, this.ID);
            return list.Exists(p => p.NivelAdmin > 0);
        }

        // Error With string -------------------------------------------
        public override string ErrorMsg()
        {
            // Gives the message for the result of the last CanUpdate; none gives an empty string.
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                // Each error code maps to a localized resource string; codes not listed fall
                // through to the empty string.
                case Errors.NomeVazio: return Strings.MioResources.ENecessarioPreencherNome;
                case Errors.IPVazio: return Strings.MioResources.IPInvalido;
            }
            return "";
        }

        // IsValid -----------------------------------------------------
        public override bool NoError
        {
            get { return this.Error == Errors.none; }
        }
        public override bool CanUpdate()
        {
            this.Error = Errors.none;
            // The name is checked before the IP, so a terminal missing both reports only
            // NomeVazio.
            if (string.IsNullOrEmpty(Nome))
                this.Error = Errors.NomeVazio;
            else if (string.IsNullOrEmpty(IP))
                this.Error = Errors.IPVazio;
            return this.NoError;
        }
        public override bool CanDelete()
        {
            // Deletion is never blocked: the error is reset and nothing is checked.
            this.Error = Errors.none;
            return this.NoError;
        }

        public override Data.IDBEntityListBase GetListInstance()
        {
            return new BTerminalList(Database);
        }

        public override string DisplayName
        {
            // Terminals are shown by their name.
            get { return Nome; }
        }
    }
}
