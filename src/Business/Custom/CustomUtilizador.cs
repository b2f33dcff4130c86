/*
 * Holds a user's custom row, resolves its user lazily, and keeps a copy of the stored row.
 * RegistarBiometria passes that copy and the current values to
 * RegistoTerminalTransferHelper.LogCreateOrUpdate. It uses whatever copy CarregarObjetoBD last
 * left, which is null for a new row.
 */
using System;
using QuabeLor.Applications;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Biometria.ActivitySync;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Custom
{
    /// <summary>
    /// A user's customer-specific data (one row per user), including the biometric-terminal
    /// settings (PassBio, validity dates, TipoBio), which are queued to the terminals when they
    /// change.
    /// </summary>
    [BioInfo("deleted", "PassBio", "DataIBio", "DataFBio", "UsaBioData", "TipoBio")]
    public class CustomUtilizador : tblCustomUtilizador
    {
        private Utilizador _utilizador;
        /// <summary>
        /// The stored version of this row as CarregarObjetoBD last read it. It is null for an
        /// unsaved row (ID 0) or when the select finds nothing.
        /// </summary>
        private CustomUtilizador _customDB;

        public CustomUtilizador(Sige3Database db) : base(db) { }

        public Utilizador Utilizador
        {
            get
            {
                // The user is cached here. The refUtilizador setter clears it, so a changed user
                // is reloaded on the next read.
                if (_utilizador == null) _utilizador = Utilizador.GetByID(Database, refUtilizador);
                return _utilizador;
            }
        }

        public override long refUtilizador
        {
            get { return base.refUtilizador; }
            set
            {
                base.refUtilizador = value;
                _utilizador = null;
            }
        }

        /// <summary>
        /// Keeps the stored copy so RegistarBiometria can compare it with the current values.
        /// </summary>
        protected override bool CarregarObjetoBD()
        {
            try
            {
                _customDB = null;
                // A new row has nothing stored, so the copy stays null.
                if (ID == 0) return true;
                var c = new CustomUtilizador(Database);
                if (c.Select(ID)) _customDB = c;
                return true;
            }
            catch (Exception exp)
            {
                // Failures are logged and reported as false instead of being thrown.
                // RegistarBiometria does the same.
                MioApplicationBase.Log("CustomUtilizador | CarregarObjetoBD | " + exp.Message);
                return false;
            }
        }

        protected override bool RegistarBiometria()
        {
            try
            {
                RegistoTerminalTransferHelper.LogCreateOrUpdate(_customDB, this);
                return true;
            }
            catch (Exception exp)
            {
                MioApplicationBase.Log("CustomUtilizador | RegistarBiometria | " + exp.Message);
                return false;
            }
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new CustomUtilizadorList(Database);
        }
    }
}
