/*
 * Holds a named group of access points, with lazily built lists of its points and rule profiles,
 * and a list type that can filter groups against a profile list. CanUpdate records one error code,
 * which ErrorMsg turns into a resource string. Delete flags the row and calls the base delete.
 * Only if that succeeds does it flag and update every linked membership row and rule-profile row.
 * CarregarObjetoBD stores a snapshot of the stored row that RegistarBiometria later passes, with
 * the current object, to the transfer log, so the load has to run first.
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
    [BioInfo("deleted")]
    public class AcessoPontoGrupo : tblAcessoPontoGrupo
    {
        #region Propriedades de Class

        /// <summary>
        /// Cached rule-profile list, built on first access by GetProfiles and dropped by
        /// ClearPointers so the next access rebuilds it from this group.
        /// </summary>
        private AcessoRegraProfilesList _Profiles;

        private AcessoPontoList _pontos;

        #endregion

        /// <summary>
        /// Last validation result. CanUpdate and CanDelete reset it to none before checking, and
        /// ErrorMsg reads it.
        /// </summary>
        public Errors Error = Errors.none;
        /// <summary>
        /// Copy of this group as stored, filled by CarregarObjetoBD and passed as the earlier state
        /// to RegistarBiometria. It stays null until loaded, or when no row matches ID.
        /// </summary>
        private AcessoPontoGrupo acessoPontoGrupoDB;

        /// <summary>
        /// A new group starts as not deleted, with UPD set to now, USR and PC at zero and an empty
        /// Nome, so CanUpdate rejects it until a name is given.
        /// </summary>
        public AcessoPontoGrupo(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = DateTime.Now;
            USR = 0;
            PC = 0;
            Nome = "";
        }

        public override string DisplayName => Nome;

        #region AcessoRegraProfiles

        public AcessoRegraProfilesList Profiles => GetProfiles();

        /// <summary>
        /// Builds the list on the first call and returns the same instance afterwards, so changes
        /// to it stay visible through Profiles until ClearPointers runs.
        /// </summary>
        public AcessoRegraProfilesList GetProfiles()
        {
            if (_Profiles == null)
                _Profiles = new AcessoRegraProfilesList(this);
            return _Profiles;
        }

        #endregion

        #region AcessoPontos

        public AcessoPontoList AcessoPontos => GetPontos();

        public AcessoPontoList GetPontos()
        {
            if (_pontos == null)
                _pontos = new AcessoPontoList(this);
            return _pontos;
        }

        #endregion

        /// <summary>
        /// Shallow copy: the clone holds references to the same cached point and profile lists and
        /// the same stored snapshot as this object.
        /// </summary>
        public AcessoPontoGrupo Clone()
        {
            return (AcessoPontoGrupo) MemberwiseClone();
        }

        protected override void ClearPointers()
        {
            _pontos = null;
            _Profiles = null;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoPontoGrupoList(Database);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public enum Errors
        {
            none = 0,
            NomeNull = 1
        }

        /// <summary>
        /// Maps an error code to its message. none and any unlisted code give an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.O_nome_nao_pode_ser_vazio;
            }
            return "";
        }

        public override bool NoError => Error == Errors.none;

        /// <summary>
        /// Fails only on an empty Nome: a group named "" gets NomeNull and the method returns
        /// false.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && Nome.Length == 0)
                Error = Errors.NomeNull;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        #region GETS

        /// <summary>
        /// Returns null instead of a half-filled object when Select finds no row for ID.
        /// </summary>
        public static AcessoPontoGrupo GetByID(Sige3Database db, long ID)
        {
            var b = new AcessoPontoGrupo(db);
            if (!b.Select(ID))
                return null;
            return b;
        }

        /// <summary>
        /// The deleted flag is set before the base call, so the base delete sees the row as
        /// Deleted. The dependent rows are flagged only when the base delete returns true, so a
        /// failed delete leaves them untouched.
        /// </summary>
        public override bool Delete()
        {
            deleted = Deleteds.Deleted;
            var b = false;
            b = base.Delete();
            if (b)
            {
                DeleteinGrupos();
                DeleteinProfiles();
            }

            return b;
        }

        #endregion

        /// <summary>
        /// Loads every membership row that references this group and flags each one as deleted,
        /// writing each row with its own Update call.
        /// </summary>
        public void DeleteinGrupos()
        {
            var AcessosPontoGrupos = new AcessoPontoGruposList(this);
            for (var a = 0; a < AcessosPontoGrupos.Count; a++)
            {
                AcessosPontoGrupos[a].deleted = Deleteds.Deleted;
                AcessosPontoGrupos[a].Update();
            }
        }

        /// <summary>
        /// Same pattern as DeleteinGrupos, applied to the rule-profile rows that reference this
        /// group.
        /// </summary>
        public void DeleteinProfiles()
        {
            var AcessosRegraProfiles = new AcessoRegraProfilesList(this);
            for (var a = 0; a < AcessosRegraProfiles.Count; a++)
            {
                AcessosRegraProfiles[a].deleted = Deleteds.Deleted;
                AcessosRegraProfiles[a].Update();
            }
        }

        /// <summary>
        /// Reads the stored row through the application-wide Sige3AppBase.Database, not this
        /// object's Database. Any exception is logged with its message and reported as false.
        /// </summary>
        protected override bool CarregarObjetoBD()
        {
            try
            {
                acessoPontoGrupoDB = GetByID(Sige3AppBase.Database, ID);
                return true;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log($"AcessoPontoGrupo | CarregarObjetoBD | {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Hands the stored snapshot and the current state to LogCreateOrUpdate. If
        /// CarregarObjetoBD has not run, the snapshot is null. Exceptions are logged and turned
        /// into false.
        /// </summary>
        protected override bool RegistarBiometria()
        {
            try
            {
                RegistoTerminalTransferHelper.LogCreateOrUpdate<AcessoPontoGrupo>(acessoPontoGrupoDB, this);
                return true;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log($"AcessoPontoGrupo | RegistarBiometria | {ex.Message}");
                return false;
            }
        }
    }

    public class AcessoPontoGrupoList : tblAcessoPontoGrupoList<AcessoPontoGrupo>
    {
        public AcessoPontoGrupoList(Sige3Database db) : base(db)
        {
        }

        protected override AcessoPontoGrupo CreateItem(Sige3Database database)
        {
            return new AcessoPontoGrupo(database);
        }

        public AcessoPontoGrupoList Clone()
        {
            return (AcessoPontoGrupoList) MemberwiseClone();
        }

        /// <summary>
        /// Removes every group that IndexOfGrupo finds in the given profile list and keeps those it
        /// reports as -1. The loop runs from the end so RemoveAt does not shift items not yet
        /// visited. For example, with three groups where only index 1 is found, index 2 is kept,
        /// index 1 is removed and index 0 is kept.
        /// </summary>
        public void FilterByRegraProfiles(AcessoRegraProfilesList AcessoRegraProfiles)
        {
            for (var i = Count - 1; i >= 0; i--)
            {
                if (AcessoRegraProfiles.IndexOfGrupo(this[i]) == -1)
                    continue;
                RemoveAt(i);
            }
        }
    }
}
