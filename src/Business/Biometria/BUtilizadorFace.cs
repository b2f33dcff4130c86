/*
 * Holds one face record of a user. The record points to its Utilizador through refUtilizador,
 * loaded once and cached. It defines no validation errors, so CanUpdate and CanDelete always pass.
 * Delete sets the deleted flag before the base delete. Two overridden hooks work as a pair:
 * CarregarObjetoBD reads the stored copy of this row into bUtilizadorFaceDB, and RegistarBiometria
 * hands that stored copy and the current object to
 * RegistoTerminalTransferHelper.LogCreateOrUpdate. Both hooks log exceptions and return false
 * instead of throwing.
 */
using System;

using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Biometria.ActivitySync;
using QuabeLor.Sige3.Business;
using QuabeLor.Applications;
using QuabeLor.Resources.Properties;

namespace QuabeLor.Business.Biometria
{
    [QuabeLor.Business.Biometria.ActivitySync.BioInfo(new string[] { "deleted" })]
    public class BUtilizadorFace : BioUtilizadorFace
    {
        #region CONSTRUCTORS

        public BUtilizadorFace(Sige3Database db) : base(db)
        {
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        #endregion // CONSTRUCTORS

        #region Instances
        private Utilizador _utilizador = null;
        #endregion

        #region POINTERS
        public Utilizador Utilizador
        {
            get
            {
                if (_utilizador != null) return _utilizador;

                // A null result is not cached, so a missing user is looked up again on the next
                // read.
                _utilizador = Utilizador.GetByID(refUtilizador);
                return _utilizador;
            }
        }
        #endregion // POINTERS

        #region Errors
        public BUtilizadorFace.Errors Error;
        #endregion

        public BUtilizadorFace Clone()
        {
            return (BUtilizadorFace)MemberwiseClone();
        }

        public bool Equals(BUtilizadorFace item)
        {
            if (item == null) return false;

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

        public String ErrorMsg(BUtilizadorFace.Errors error)
        {
            switch (error)
            {
                // No error has a message, so this always returns an empty string.
                default: return "";
            }
        }

        public override bool NoError
        {
            get { return (Error == BUtilizadorFace.Errors.none); }
        }

        public override bool CanUpdate()
        {
            Error = BUtilizadorFace.Errors.none;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = BUtilizadorFace.Errors.none;
            return NoError;
        }

        public static BUtilizadorFace GetByID(Sige3Database db, long ID)
        {
            BUtilizadorFace response = new BUtilizadorFace(db);
            response.Select(ID);

            return response;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BUtilizadorFaceList(Database);
        }

        public override String DisplayName
        {
            get { return ""; }
        }

        public enum Errors { none }

        public override bool Delete()
        {
            // The flag is set on this object before the base delete runs, so that call sees the
            // row as deleted.
            deleted = Deleteds.Deleted;
            return base.Delete();
        }

        #region CARREGAR OBJETO
        // The stored state of this row, filled by CarregarObjetoBD. RegistarBiometria needs it set
        // first, or it passes whatever an earlier load left, or null.
        private BUtilizadorFace bUtilizadorFaceDB;
        protected override bool CarregarObjetoBD()
        {
            try
            {
                // Reads through Sige3AppBase.Database rather than this object's Database. A
                // missing row still yields an object, because GetByID ignores the Select result.
                bUtilizadorFaceDB = GetByID(Sige3AppBase.Database, ID);
                return true;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log($"{nameof(BUtilizadorFace)} | CarregarObjetoBD | {ex.Message}");
                return false;
            }
        }
        #endregion //CARREGAR OBJETO


        #region REGISTAR ACTION
        protected override bool RegistarBiometria()
        {
            try
            {
                // Passes the stored copy first and the current object second, so the helper gets
                // the state before and after the change.
                RegistoTerminalTransferHelper.LogCreateOrUpdate(bUtilizadorFaceDB, this);

                return true;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log($"{nameof(BUtilizadorFace)} | RegistarBiometria | {ex.Message}");

                return false;
            }
        }
        #endregion
    }
}
