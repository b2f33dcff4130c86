/*
 * Membership row linking a user (refUtilizador) to a user group (refUtilizadorGrupo). It takes
 * part in external and biometric sync through IExternalEntity and BioInfo. Both referenced objects
 * load lazily and are cached, and the ref setters clear those caches. Insert and Update refresh
 * TableCache after writing. CarregarObjetoBD stores the saved copy in utilizadorGruposDB.
 * RegistarBiometria passes that copy with this instance to
 * RegistoTerminalTransferHelper.LogCreateOrUpdate, so the copy has to be loaded before it.
 */
using System;
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Attributes;
using QuabeLor.Applications;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Business.Biometria.ActivitySync;

namespace QuabeLor.Business.Utilizadores.Grupos
{
    [BioInfo(new string[]{
        "deleted", "refUtilizadorGrupo"
    })]
    public class UtilizadorGrupos : tblUtilizadorGrupos, IExternalEntity
    {
        // Cache for Grupo, cleared by the refUtilizadorGrupo setter.
        private UtilizadorGrupo _grupo;
        // Saved copy of this row, set only by CarregarObjetoBD and null until then.
        private UtilizadorGrupos utilizadorGruposDB;

        // The two ref assignments run through the overrides, so they also reset _ut and _grupo.
        public UtilizadorGrupos(Sige3Database db)
           :base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            refUtilizador = 0;
            refUtilizadorGrupo = 0;
        }

        public override long Insert()
        {
            long result = base.Insert();
            TableCache.Insert(this);
            return result;
        }

        public override bool Update()
        {
            bool result = base.Update();
            TableCache.Insert(this);
            return result;
        }

        private Utilizador _ut = null;
        // The getter re-queries while _ut is null, so a missing user is looked up on every read.
        // The setter writes only the ID; the override clears the cache.
        public Utilizador Utilizador
        {
            get
            {
                if (_ut == null)
                    _ut = Utilizador.Select(Database, refUtilizador);
                return _ut;
            }
            set
            {
                if (value == null)
                    refUtilizador = 0;
                else
                    refUtilizador = value.UtilizadorID;
            }

        }


        public override long refUtilizador
        {
            get
            {
                return base.refUtilizador;
            }
            set
            {
                base.refUtilizador = value;
                _ut = null;
            }
        }

        // Lazily selects the group by refUtilizadorGrupo and caches it.
        public UtilizadorGrupo Grupo
        {
            get
            {
                if (_grupo == null)
                    _grupo = UtilizadorGrupo.Select(Database, refUtilizadorGrupo);
                return _grupo;
            }
            set
            {
                if (value == null)
                    refUtilizadorGrupo = 0;
                else
                    refUtilizadorGrupo = value.UtilizadorGrupoID;
                // The order matters here. Assigning refUtilizadorGrupo above clears _grupo through
                // the override, so the value is cached only afterwards. Swapping the two steps
                // would leave the cache empty and force a reload.
                _grupo = value;
            }
        }

        public override long refUtilizadorGrupo
        {
            get
            {
                return base.refUtilizadorGrupo;
            }
            set
            {
                base.refUtilizadorGrupo = value;
                _grupo = null;
            }
        }

        #region IClone Members

        // Shallow copy: the clone shares the cached user and group and utilizadorGruposDB with the
        // original.
        public UtilizadorGrupos Clone()
        {
            return (UtilizadorGrupos)this.MemberwiseClone();
        }
        #endregion

        // Compares UtilizadorGruposID only.
        public bool Equals(UtilizadorGrupos obj)
        {
            if (obj == null)
                return false;
            else
                return (obj.UtilizadorGruposID == this.UtilizadorGruposID);
        }

        #region Errors
        public enum Errors
        {
            none,
            UserNull,
            GrupoNull,
        }

        public Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.UserNull: return Strings.MioResources.Tem_de_escolher_um_utilizador;
                case Errors.GrupoNull: return Strings.MioResources.Tem_de_escolher_um_grupo;
                default:
                    break;
            }

            return "";
        }

        public override bool NoError
        {
            get { return Error==Errors.none; }

        }
        #endregion

        // Each check runs only while NoError holds, so only the first missing reference is
        // reported. Example: with both references 0, Error ends as UserNull and never as
        // GrupoNull.
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && (refUtilizador == 0))
                Error = Errors.UserNull;
            if (NoError && (refUtilizadorGrupo == 0))
                Error = Errors.GrupoNull;
            return NoError;
        }

        #region Bdados manipulation

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        #endregion

        #region Selects

        // Returns the instance even when Select finds nothing.
        public static UtilizadorGrupos GetByID(Sige3Database dB, long ID)
        {
            UtilizadorGrupos result = new UtilizadorGrupos(dB);
            result.Select(ID);
            return result;
        }
        #endregion

        /// <summary>
        /// Devolve uma Instancia de lista deste mesmo tipo
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new UtilizadorGruposList(base.Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        // Inserts straight into Sige3AppBase.Database without looking for an existing pair;
        // UtilizadorGruposList.AddRow does that check. A null user or group inserts nothing.
        public static void AddUtilizador(UtilizadorGrupo ug, Utilizador ut)
        {
            if (ut == null || ug == null)
                return;
            UtilizadorGrupos _new = new UtilizadorGrupos(Sige3.Business.Sige3AppBase.Database);
            _new.refUtilizador = ut.UtilizadorID;
            _new.refUtilizadorGrupo = ug.UtilizadorGrupoID;
            _new.Insert();            
        }

        public static UtilizadorGruposList GetAll()
        {
            UtilizadorGruposList result = new UtilizadorGruposList(Sige3.Business.Sige3AppBase.Database);
            result.SelectAll();
            return result;
        }

        public override bool Delete()
        {
            // The deleted flag is set on the instance before base.Delete runs.
            this.deleted = Deleteds.Deleted;
            return base.Delete();
        }

        // Fills utilizadorGruposDB from Sige3AppBase.Database by this row's ID. Any exception is
        // logged and reported as false instead of being thrown.
        protected override bool CarregarObjetoBD()
        {
            try
            {
                utilizadorGruposDB = UtilizadorGrupos.GetByID(Sige3.Business.Sige3AppBase.Database, ID);
                return true;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("UtilizadorGrupos | CarregarObjetoBD | " + ex.Message);
                return false;
            }
        }

        protected override bool RegistarBiometria()
        {
            try
            {
                // Hands over the saved copy and this instance; utilizadorGruposDB is null if
                // CarregarObjetoBD hasn't run. Exceptions are logged and turned into false.
                RegistoTerminalTransferHelper.LogCreateOrUpdate<UtilizadorGrupos>(utilizadorGruposDB, this);
                return true;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("UtilizadorGrupos | RegistarBiometria | " + ex.Message);
                return false;
            }
        }
    }
}
