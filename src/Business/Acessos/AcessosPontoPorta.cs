/*
 * Holds the door of an access point and its list. A door can only be updated when its trimmed Nome
 * is non-empty. It exposes a TerminalID derived from its ID and a lookup that returns the first
 * door of an access point or null. It follows the same pair as the elevator floors:
 * CarregarObjetoBD loads the stored copy by ID, and RegistarBiometria hands that copy and the
 * current object to RegistoTerminalTransferHelper.LogCreateOrUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Applications;
using QuabeLor.Business.Biometria.ActivitySync;

namespace QuabeLor.Business.Acessos
{
    #region AcessoPontoPorta
    [BioInfo("deleted")]
    public class AcessoPontoPorta : tblAcessoPontoPorta
    {
        public enum Errors
        {
            None,
            EmptyName
        }
        public Errors Error = Errors.None;

        public static AcessoPontoPorta GetByID(Sige3Database Database, long id)
        {
            AcessoPontoPortaList list = new AcessoPontoPortaList(Database);
            return list.GetByID(id);
        }
        public AcessoPontoPorta(Sige3Database Database) : base(Database) { }

        public AcessoPonto AcessoPonto
        {
            // Not cached: every read runs a fresh select through Sige3AppBase.Database. The setter
            // reads value.ID, so assigning null throws.
            get { return AcessoPonto.Select(Sige3AppBase.Database, refAcessoPonto); }
            set { refAcessoPonto = value.ID; }
        }

        #region Interface
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                // EmptyName is the only case with a message; every other value falls through to an
                // empty string.
                case Errors.EmptyName: return MioResources.NomeNaoPodeSerVazio;
            }
            return "";
        }
        public override bool NoError
        {
            get { return Error == Errors.None; }
        }
        #endregion
        #region Can's
        public override bool CanUpdate()
        {
            Error = Errors.None;
            // Nome.Trim() means a name of only spaces, such as "   ", becomes "" and sets
            // EmptyName; a null Nome throws NullReferenceException instead.
            if (Error == Errors.None)
                if (String.IsNullOrEmpty(this.Nome.Trim()))
                    Error = Errors.EmptyName;
            return NoError;
        }

        public override bool CanDelete()
        {
            return true;
        }
        #endregion
        #region GetListInstance
        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoPontoPortaList(Sige3AppBase.Database);
        }
        #endregion
        #region DisplayName
        /// <summary>
        /// Retorna el nom de l'objecte amb el que es podrà
        /// identificar a la resta de llenguatges
        /// </summary>
        public override string DisplayName
        {
            get { return ""; }
        }
        public long TerminalID
        {
            // Offset by one from the database ID, for example ID 41 gives TerminalID 42.
            get { return ID + 1; }
        }
        #endregion

        public static AcessoPontoPorta GetByAcessoPonto(AcessoPonto acessoPonto)
        {
            AcessoPontoPortaList list = new AcessoPontoPortaList(Sige3AppBase.Database);
            // The null check comes after the list is built but before acessoPonto.ID is read, so a
            // null point returns null instead of throwing.
            if (acessoPonto == null) return null;
            list.SelectByrefAcessoPonto(acessoPonto.ID);
            // When several doors share the access point, only the first one loaded is returned.
            if (list.Count > 0)
                return list[0];
            else return null;
        }

        private AcessoPontoPorta _acessoPontoPortaDB;
        protected override bool CarregarObjetoBD()
        {
            try
            {
                // Stores the row loaded by ID for RegistarBiometria; an exception is logged and
                // returns false.
                _acessoPontoPortaDB = GetByID(Sige3AppBase.Database, ID);
                return true;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("AcessoPontoPorta | CarregarObjetoBD | " + ex.Message);
                return false;
            }
        }

        protected override bool RegistarBiometria()
        {
            try
            {
                // _acessoPontoPortaDB is null here unless CarregarObjetoBD succeeded earlier on
                // this instance.
                RegistoTerminalTransferHelper.LogCreateOrUpdate(_acessoPontoPortaDB, this);
                return true;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("AcessoPontoPorta | RegistarBiometria | " + ex.Message);
                return false;
            }
        }
    }
    #endregion
    #region List<AcessoPontoPorta>
    public class AcessoPontoPortaList :
        tblAcessoPontoPortaList<AcessoPontoPorta>
    {
        public AcessoPontoPortaList(Sige3Database Database) : base(Database) { }

        protected override AcessoPontoPorta CreateItem(Sige3Database database)
        {
            return new AcessoPontoPorta(database);
        }
        /// <summary>
        /// Unlike GetByAcessoPonto, there is no null check, so a null p throws.
        /// </summary>
        public static AcessoPontoPortaList GetByPonto(AcessoPonto p)
        {
            AcessoPontoPortaList list = new AcessoPontoPortaList(Sige3AppBase.Database);
            list.SelectByrefAcessoPonto(p.ID);
            return list;
        }
    }
    #endregion
}
