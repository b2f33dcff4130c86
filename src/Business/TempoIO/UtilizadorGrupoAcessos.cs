/*
 * Entity that links a user-group schedule to an access point. On save it rejects a second link to
 * the same access point within one schedule. The linked schedule and access point are loaded on
 * first use and kept in private fields. Before a change is saved, the stored row is loaded by
 * CarregarObjetoBD so that RegistarBiometria can log old and new values for transfer to terminals.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Types;
using System;
using System.Linq;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Biometria.ActivitySync;

namespace QuabeLor.Business.TempoIO
{
    [BioInfo("deleted", "refPontoAcesso")]
    public class UtilizadorGrupoAcessos : tblUtilizadorGrupoAcessos
    {
        #region VARIAVEIS PRIVADAS
        /// <summary>
        /// Cache for the HorarioUtilizadoresGrupo property, filled on first read.
        /// </summary>
        private HorarioUtilizadoresGrupo  _HorarioUtilizadoresGrupo;
        public Errors Error;

        /// <summary>
        /// Devolve PontoAcesso
        /// </summary>
        private AcessoPonto _acessoPonto;
        #endregion VARIAVEIS PRIVADAS

        #region CONSTRUTOR

        /// <summary>
        /// New records start not deleted, stamped with the current time, and with the user and
        /// station fields set to 0.
        /// </summary>
        public UtilizadorGrupoAcessos(Sige3Database db)
            : base(db)
        {
            this.deleted = 0;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }

        #endregion CONSTRUTOR

        #region PROPRIEDADES PUBLICAS

        public HorarioUtilizadoresGrupo HorarioUtilizadoresGrupo
        {
            get
            {
                // A null result from GetByID is not kept as a final answer, so each later read
                // queries again until a row is found.
                if (_HorarioUtilizadoresGrupo != null) return _HorarioUtilizadoresGrupo;
                _HorarioUtilizadoresGrupo = HorarioUtilizadoresGrupo.GetByID(refHorarioUtilizadoresGrupo);
                return _HorarioUtilizadoresGrupo;
            }
        }

        #endregion PROPRIEDADES PUBLICAS

        #region FUNÇÕES PUBLICAS

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.none: break;
                // The only check that can fail is the duplicate access point in CanUpdate, which
                // sets this error.
                case Errors.PontoAcessoExiste: return MioResources.EstaConfiguracaoJaExiste;
            }
            return string.Empty;
        }

        public override bool NoError { get { return (Error == Errors.none); } }

        /// <summary>
        /// Blocks the save when another row for the same group schedule already uses this access
        /// point; the record's own stored row is left out of the check.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            UtilizadorGrupoAcessosList items = new UtilizadorGrupoAcessosList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            // Loads every row of the schedule from the database on each check, so the result
            // reflects what is stored, not unsaved rows elsewhere.
            items.SelectByrefHorarioUtilizadoresGrupo(refHorarioUtilizadoresGrupo);
            if (items.Find(p => (p.refPontoAcesso == refPontoAcesso && p.ID != ID)) != null) Error = Errors.PontoAcessoExiste;

            return NoError;
        }
        public override bool CanDelete()
        {
            // Deletion has no checks: Error is reset and the call always succeeds.
            Error = Errors.none;
            return NoError;
        }

        public static UtilizadorGrupoAcessos GetByID(long ID)
        {
            // Returns null when no row has this ID.
            UtilizadorGrupoAcessos item = new UtilizadorGrupoAcessos(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            if (item.Select(ID)) return item;
            return null;
        }

        /// <summary>
        /// The first live row of the group schedule, or null when it has none.
        /// </summary>
        public static UtilizadorGrupoAcessos GetByrefHorarioUtilizadoresGrupo(long refHorarioUtilizadoresGrupo)
        {
            return UtilizadorGrupoAcessosList.GetByrefHorarioUtilizadoresGrupo(refHorarioUtilizadoresGrupo).FirstOrDefault();
        }

        /// <summary>
        /// The first live row of the access point, or null when it has none.
        /// </summary>
        public static UtilizadorGrupoAcessos GetByrefPontoAcesso(long refPontoAcesso)
        {
            return UtilizadorGrupoAcessosList.GetAllByrefAcessoPonto(refPontoAcesso).FirstOrDefault();
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new UtilizadorGrupoAcessosList(Database);
        }

        public override string DisplayName { get { return string.Empty; } }

        #endregion FUNÇÕES PUBLICAS

        #region PROPRIEDADES E FUNÇÕES PRIVADAS

        /// <summary>
        /// Devolve nome do ponto de acesso
        /// </summary>
        public string AcessoPontoNome
        {
            // Gives an empty string instead of throwing when refPontoAcesso matches no row.
            get { return AcessoPonto != null ? AcessoPonto.Nome : string.Empty; }
        }

        /// <summary>
        /// Devolve instância da classe AcessoPonto
        /// </summary>
        public AcessoPonto AcessoPonto
        {
            get
            {
                return GetAcessoPonto();
            }
        }

        /// <summary>
        /// Devolve instância da classe AcessoPonto
        /// </summary>
        private AcessoPonto GetAcessoPonto()
        {
            // Once found, the same instance is returned for the life of this object, even if
            // refPontoAcesso is changed later.
            if (_acessoPonto != null) return _acessoPonto;

            _acessoPonto = new AcessoPonto(Database);
            // A failed Select leaves the cache null, so the next read tries the query again.
            if (!_acessoPonto.Select(this.refPontoAcesso)) _acessoPonto = null;
            return _acessoPonto;
        }

        #endregion PROPRIEDADES E FUNÇÕES PRIVADAS


        #region BIOMETRIA

        /// <summary>
        /// Row as currently stored, set by CarregarObjetoBD and passed with this object to the
        /// transfer log by RegistarBiometria. It stays null until CarregarObjetoBD has run, and
        /// also when no stored row has this ID.
        /// </summary>
        UtilizadorGrupoAcessos utilizadorGrupoAcessosDB;

        protected override bool CarregarObjetoBD()
        {
            try
            {
                // GetByID returns null for an ID with no row, which still counts as success here;
                // only an exception gives false, after it is logged.
                utilizadorGrupoAcessosDB = GetByID(this.ID);
                return true;
            }
            catch (Exception ex)
            {
                Applications.MioApplicationBase.Log("UtilizadorGrupoAcessos | CarregarObjetoBD | " + ex.Message);
                return false;
            }
        }

        protected override bool RegistarBiometria()
        {
            try
            {
                // Hands the stored row and the current object to the log helper. Any exception is
                // logged and turned into false instead of being rethrown.
                RegistoTerminalTransferHelper.LogCreateOrUpdate<UtilizadorGrupoAcessos>(utilizadorGrupoAcessosDB, this);
                return true;
            }
            catch (Exception ex)
            {
                Applications.MioApplicationBase.Log("UtilizadorGrupoAcessos | RegistarBiometria | " + ex.Message);
                return false;
            }
        }

        #endregion BIOMETRIA

        public enum Errors { none = 0, PontoAcessoExiste }
    }
}
