/*
 * Holds the floors of an elevator access point, plus the typed lists that load elevators and
 * floors. AcessoPontoElevadorList finds elevators by access point, and AcessoPontoElevadorPisoList
 * finds floors by elevator or by an access point and profile pair. A floor lazily loads its
 * elevator and uses it in CanUpdate to reject a Nome or Rele already used by another floor of that
 * elevator. Deleting a floor flags it deleted and deletes its linked AcessoRegraElevadorProfiles
 * first. RegistarBiometria passes the copy that CarregarObjetoBD loaded, together with the current
 * object, to RegistoTerminalTransferHelper.LogCreateOrUpdate, so it only sees a stored copy if
 * CarregarObjetoBD ran before it.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Applications;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Biometria.ActivitySync;


namespace QuabeLor.Business.Acessos
{
    #region AcessoPontoElevadorList
    public class AcessoPontoElevadorList :
        tblAcessoPontoElevadorList<AcessoPontoElevador>
    {
        public AcessoPontoElevadorList(Sige3Database Database) : base(Database) { }

        protected override AcessoPontoElevador CreateItem(Sige3Database database)
        {
            return new AcessoPontoElevador(database);
        }

        /// <summary>
        /// Always queries through the application-wide Sige3AppBase.Database; a null p throws
        /// NullReferenceException when p.ID is read.
        /// </summary>
        public static AcessoPontoElevadorList GetByPonto(AcessoPonto p)
        {
            var list = new AcessoPontoElevadorList(Sige3AppBase.Database);
            list.SelectByrefAcessoPonto(p.ID);
            return list;
        }
    }
    #endregion
    #region AcessoPontoElevador
    [BioInfo("deleted",
        "Rele")]
    public class AcessoPontoElevadorPiso :
        tblAcessoPontoElevadorPiso
    {
        public enum Errors
        {
            None,
            ExistingItemOrName
        }
        /// <summary>
        /// CanUpdate resets and sets this, and NoError and ErrorMsg() read it.
        /// </summary>
        public Errors Error = Errors.None;

        public AcessoPontoElevadorPiso(Sige3Database Database) : base(Database) { }

        /// <summary>
        /// Cache for the Elevador property; assigning null makes the next read load it again from
        /// refAcessoPontoElevador.
        /// </summary>
        private AcessoPontoElevador _elevador = null;
        public AcessoPontoElevador Elevador
        {
            get
            {
                if (_elevador != null) return _elevador;
                // Loads through Sige3AppBase.Database, not the Database this object was built
                // with, and keeps the result even when it is null.
                _elevador = AcessoPontoElevador.GetByID(Sige3AppBase.Database, refAcessoPontoElevador);
                return _elevador;
            }
            set
            {
                _elevador = value;
            }
        }
        public static AcessoPontoElevadorPiso GetByID(Sige3Database Database, long id)
        {
            AcessoPontoElevadorPisoList list = new AcessoPontoElevadorPisoList(Database);
            return list.GetByID(id);
        }

        #region Interface
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            return "";
        }
        public override bool NoError
        {
            get { return Error == Errors.None; }
        }
        #endregion

        /// <summary>
        /// Error is reset first, so a failure from an earlier call does not stick after the data is
        /// corrected.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.None;
            if (!CheckItemIsValid())
                Error = Errors.ExistingItemOrName;
            //NOTE: El Name no es pot repetir per al mateix Elevador
            return NoError;
        }

        public override bool CanDelete()
        {
            return true;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoPontoElevadorPisoList(Sige3AppBase.Database);
        }

        /// <summary>
        /// Retorna el nom de l'objecte amb el que es podrà
        /// identificar a la resta de llenguatges
        /// </summary>
        public override string DisplayName
        {
            get { return ""; }
        }

        /// <summary>
        /// Comprova que no hi hagi cap altre piso del mateix Elevador
        /// amb el mateix Nom o el mateix relè
        /// </summary>
        private bool CheckItemIsValid()
        {
            // If no elevator is found for refAcessoPontoElevador, there is nothing to compare
            // against and the floor is accepted.
            if (Elevador != null)
            {
                AcessoPontoElevadorPisoList others = AcessoPontoElevadorPisoList.GetByElevador(Elevador);
                foreach (AcessoPontoElevadorPiso ape in others)
                {
                    // Skips the entry that compares equal to this floor, so updating an existing
                    // floor does not collide with its own stored row.
                    if (!this.Equals(ape))
                        //Comprovam que no hi hagi el mateix Nom i relè per a l'elevador
                        if ((ape.Nome) == (this.Nome) ||
                            ape.Rele == Rele)
                        {
                            return false;
                        }
                }
            }
            return true;
        }        

        #region Delete
        /// <summary>
        /// The deleted flag is set on this object before the linked elevator rule profiles are
        /// deleted and base.Delete runs.
        /// </summary>
        public override bool Delete()
        {
            deleted = Deleteds.Deleted;
            AcessoRegraElevadorProfilesList profilesto =
                new AcessoRegraElevadorProfilesList(Sige3AppBase.Database);
            // Loads every AcessoRegraElevadorProfiles row that refers to this floor's ID, so none
            // are left pointing at the deleted floor.
            profilesto.SelectByrefAcessoPontoElevadorPiso(ID);
            foreach (AcessoRegraElevadorProfiles p in profilesto)
                p.Delete();
            return base.Delete();
        }
        #endregion
        private AcessoPontoElevadorPiso acessoPontoElevadorPisoDB;
        /// <summary>
        /// Loads the stored row with this ID into acessoPontoElevadorPisoDB; on an exception it
        /// logs the message, returns false and leaves the previous value in the field.
        /// </summary>
        protected override bool CarregarObjetoBD()
        {
            try
            {
                acessoPontoElevadorPisoDB = GetByID(Sige3AppBase.Database, ID);
                return true;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("AcessoPontoElevadorPiso | CarregarObjetoBD | " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Gives the stored copy (null if it was never loaded) and the current object to the
        /// transfer log; exceptions are logged and reported as false.
        /// </summary>
        protected override bool RegistarBiometria()
        {
            try
            {
                RegistoTerminalTransferHelper.LogCreateOrUpdate(acessoPontoElevadorPisoDB, this);
                return true;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("AcessoPontoElevadorPiso | RegistarBiometria | " + ex.Message);
                return false;
            }
        }
    }
    #endregion
    #region QualquerList
    public class AcessoPontoElevadorPisoList :
        tblAcessoPontoElevadorPisoList<AcessoPontoElevadorPiso>
    {
        public AcessoPontoElevadorPisoList(Sige3Database Database) : base(Database) { }

        protected override AcessoPontoElevadorPiso CreateItem(Sige3Database database)
        {
            return new AcessoPontoElevadorPiso(database);
        }
        /// <summary>
        /// Retorna la llista de pisos que tenen l'elevador passat.
        /// </summary>
        public static AcessoPontoElevadorPisoList GetByElevador(AcessoPontoElevador elevador)
        {
            AcessoPontoElevadorPisoList list = new AcessoPontoElevadorPisoList(Sige3AppBase.Database);
            list.SelectByrefAcessoPontoElevador(elevador.ID);
            return list;
        }

        /// <summary>
        /// Passes both IDs to the underlying selection, which decides which floors count as not
        /// authorized; a null p or a throws on .ID.
        /// </summary>
        public static AcessoPontoElevadorPisoList GetByPontoNotAutorizado(AcessoPonto p, AcessoRegraProfiles a)
        {
            AcessoPontoElevadorPisoList list = new AcessoPontoElevadorPisoList(Sige3AppBase.Database);
            list.SelectRowAcessoPontoNotAutorizado(p.ID, a.ID);
            return list;
        }

        /// <summary>
        /// Counterpart of GetByPontoNotAutorizado, using the authorized selection with the same two
        /// IDs.
        /// </summary>
        public static AcessoPontoElevadorPisoList GetByPontoAutorizado(AcessoPonto p, AcessoRegraProfiles a)
        {
            AcessoPontoElevadorPisoList list = new AcessoPontoElevadorPisoList(Sige3AppBase.Database);
            list.SelectRowAcessoPontoAutorizado(p.ID, a.ID);
            return list;
        }
    }
    #endregion
}
