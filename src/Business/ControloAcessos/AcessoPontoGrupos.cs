/*
 * Links one access point to one access-point group as a single row, with lazily loaded objects for
 * both ends and name helpers for display. Each reference setter clears the matching cached object,
 * so the next read reloads it by the new ID. CanUpdate requires both references to be non-zero and
 * reports only the first one missing. The list type loads rows by point or by group. The snapshot
 * taken in CarregarObjetoBD feeds the transfer log entry written by RegistarBiometria.
 */
using System;
using System.ComponentModel;
using QuabeLor.Applications;
using QuabeLor.Business.Biometria;
using QuabeLor.Business.Biometria.ActivitySync;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;

namespace QuabeLor.Business.ControloAcessos
{
    [BioInfo("deleted", "refAcessoPonto")]
    public class AcessoPontoGrupos : tblAcessoPontoGrupos
    {
        public Errors Error = Errors.none;
        /// <summary>
        /// Stored copy of this row, set by CarregarObjetoBD and used as the earlier state in
        /// RegistarBiometria. It is null if the load has not run or no row matched.
        /// </summary>
        private AcessoPontoGrupos acessoPontoGruposDB;

        /// <summary>
        /// A new row starts with both references at 0, which CanUpdate rejects until a point and a
        /// group are set.
        /// </summary>
        public AcessoPontoGrupos(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = DateTime.Now;
            USR = 0;
            PC = 0;
            refAcessoPonto = 0;
            refAcessoPontoGrupo = 0;
        }

        public override string DisplayName
        {
            // Falls back to the AcessoPontoGrupos resource text when no access point can be
            // loaded.
            get { return AcessoPonto == null ? MioResources.AcessoPontoGrupos : AcessoPonto.DisplayName; }
        }

        #region AcessoPonto

        public AcessoPonto AcessoPonto
        {
            get { return GetAcessoPonto(); }
            set { SetAcessoPonto(value); }
        }

        private AcessoPonto _acessoPonto;

        /// <summary>
        /// Loads the point by refAcessoPonto on first access. If the lookup yields null, the cache
        /// stays null and every later read repeats the lookup.
        /// </summary>
        public AcessoPonto GetAcessoPonto()
        {
            if (_acessoPonto == null)
                _acessoPonto = ControloAcessos.AcessoPonto.Select(Database, refAcessoPonto);
            return _acessoPonto;
        }

        /// <summary>
        /// Stores only the point's ID. The refAcessoPonto setter then resets the cache instead of
        /// keeping value, so the next read loads the point from the database.
        /// </summary>
        public void SetAcessoPonto(AcessoPonto value)
        {
            if (value == null)
                refAcessoPonto = 0;
            else
                refAcessoPonto = value.ID;
        }

        public override long refAcessoPonto
        {
            get { return base.refAcessoPonto; }
            // Writing the ID discards the cached point, keeping AcessoPonto in step with
            // refAcessoPonto.
            set
            {
                base.refAcessoPonto = value;
                _acessoPonto = null;
            }
        }

        public string AcessoNome
        {
            get { return AcessoPonto == null ? "" : AcessoPonto.Nome; }
        }

        #endregion

        #region AcessoPontoGrupo

        public AcessoPontoGrupo AcessoPontoGrupo
        {
            get { return GetAcessoPontoGrupo(); }
            set { SetAcessoPontoGrupo(value); }
        }

        private AcessoPontoGrupo _acessoPontoGrupo;

        /// <summary>
        /// Same lazy load as GetAcessoPonto, using GetByID, which returns null when no group row
        /// matches.
        /// </summary>
        private AcessoPontoGrupo GetAcessoPontoGrupo()
        {
            if (_acessoPontoGrupo == null)
                _acessoPontoGrupo = ControloAcessos.AcessoPontoGrupo.GetByID(Database, refAcessoPontoGrupo);
            return _acessoPontoGrupo;
        }

        /// <summary>
        /// Uses the group's AcessoPontoGrupoID as the stored reference; null sets it to 0.
        /// </summary>
        private void SetAcessoPontoGrupo(AcessoPontoGrupo value)
        {
            if (value == null)
                refAcessoPontoGrupo = 0;
            else
                refAcessoPontoGrupo = value.AcessoPontoGrupoID;
        }

        public override long refAcessoPontoGrupo
        {
            get { return base.refAcessoPontoGrupo; }
            // Clears the cached group whenever the reference changes.
            set
            {
                base.refAcessoPontoGrupo = value;
                _acessoPontoGrupo = null;
            }
        }

        public string GrupoNome
        {
            get { return AcessoPontoGrupo == null ? "" : AcessoPontoGrupo.Nome; }
        }

        #endregion

        /// <summary>
        /// Shallow copy: the clone shares the cached point and group objects with this row.
        /// </summary>
        public AcessoPontoGrupos Clone()
        {
            return (AcessoPontoGrupos) MemberwiseClone();
        }


        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoPontoGruposList(Database);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public enum Errors
        {
            none = 0,
            AcessoPontoNull = 1,
            AcessoPontoGrupoNull
        }

        /// <summary>
        /// none and unknown codes give an empty message.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.AcessoPontoNull:
                    return MioResources.Tem_de_escolher_o_Ponto_de_Accesso;
                case Errors.AcessoPontoGrupoNull:
                    return MioResources.Tem_de_escolher_um_grupo;
            }
            return "";
        }

        public override bool NoError => Error == Errors.none;

        /// <summary>
        /// The checks run in order and each is skipped once an error is set, so only the first
        /// failure is kept. With both refs at 0 the result is AcessoPontoNull; with refAcessoPonto
        /// 4 and refAcessoPontoGrupo 0 it is AcessoPontoGrupoNull.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && refAcessoPonto == 0)
                Error = Errors.AcessoPontoNull;
            if (NoError && refAcessoPontoGrupo == 0)
                Error = Errors.AcessoPontoGrupoNull;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        #region GETS

        /// <summary>
        /// Returns null when Select finds no row for ID.
        /// </summary>
        public static AcessoPontoGrupos GetByID(Sige3Database db, long ID)
        {
            var b = new AcessoPontoGrupos(db);
            if (!b.Select(ID))
                return null;
            return b;
        }

        /// <summary>
        /// Flags the row as deleted before handing it to the base delete, and returns that call's
        /// result.
        /// </summary>
        public override bool Delete()
        {
            deleted = Deleteds.Deleted;
            return base.Delete();
        }

        #endregion
        /// <summary>
        /// Looks the row up through Sige3AppBase.Database, not this row's Database. Exceptions are
        /// logged with their message and give false.
        /// </summary>
        protected override bool CarregarObjetoBD()
        {
            try
            {
                acessoPontoGruposDB = GetByID(Sige3AppBase.Database, ID);
                return true;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log($"AcessoPontoGrupos | CarregarObjetoBD | {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Sends the stored snapshot and the current row to the transfer log. Exceptions are logged
        /// and give false.
        /// </summary>
        protected override bool RegistarBiometria()
        {
            try
            {
                RegistoTerminalTransferHelper.LogCreateOrUpdate<AcessoPontoGrupos>(acessoPontoGruposDB,this);
                
                return true;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log($"AcessoPontoGrupos | RegistarBiometria | {ex.Message}");
                return false;
            }
            
        }
    }

    public class AcessoPontoGruposList : tblAcessoPontoGruposList<AcessoPontoGrupos>
    {
        public AcessoPontoGruposList(Sige3Database db) : base(db)
        {
        }

        /// <summary>
        /// The argument must not be null, because its Database is read in the constructor chain
        /// before the null check in SelectByAcessoPonto.
        /// </summary>
        public AcessoPontoGruposList(AcessoPonto acessoPonto) : this(acessoPonto.Database)
        {
            SelectByAcessoPonto(acessoPonto);
        }

        public AcessoPontoGruposList(AcessoPontoGrupo acessoPontoGrupo) : this(acessoPontoGrupo.Database)
        {
            SelectByAcessoPontoGrupo(acessoPontoGrupo);
        }

        protected override AcessoPontoGrupos CreateItem(Sige3Database database)
        {
            return new AcessoPontoGrupos(database);
        }

        public AcessoPontoGruposList Clone()
        {
            return (AcessoPontoGruposList) MemberwiseClone();
        }

        /// <summary>
        /// Clears the list first, so a null point leaves it empty rather than holding earlier rows.
        /// </summary>
        private void SelectByAcessoPonto(AcessoPonto acessoPonto)
        {
            Clear();
            if (acessoPonto == null)
                return;
            SelectRowByAcessoPonto(acessoPonto.ID);
        }

        /// <summary>
        /// Clears the list, then selects by the group's AcessoPontoGrupoID; a null group gives an
        /// empty list.
        /// </summary>
        private void SelectByAcessoPontoGrupo(AcessoPontoGrupo acessoPontoGrupo)
        {
            Clear();
            if (acessoPontoGrupo == null)
                return;
            SelectRowByAcessoPontoGrupo(acessoPontoGrupo.AcessoPontoGrupoID);
        }

        #region Gets

        /// <summary>
        /// Builds the list on the application-wide database. Unlike the constructor that takes a
        /// group, it accepts null and then returns an empty list.
        /// </summary>
        public static AcessoPontoGruposList GetByGrupo(AcessoPontoGrupo g)
        {
            var lst = new AcessoPontoGruposList(Sige3AppBase.Database);
            lst.SelectByAcessoPontoGrupo(g);
            return lst;
        }

        #endregion
    }
}
