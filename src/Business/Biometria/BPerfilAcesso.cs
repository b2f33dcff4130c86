/*
 * Business wrapper for an access profile row that pairs refGrupoAcesso with refPerfilHorario. New
 * rows start not deleted, with the current time and zero user and PC. GetByID returns null for a
 * missing ID, and both validations always pass. GrupoAcesso and PerfilHorario load their rows once
 * and cache them, and Nome combines their names.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// Access profile: an access group (BGrupoAcesso) with one weekly time profile (BPerfilHorario).
    /// </summary>
    public class BPerfilAcesso : BioPerfilAcesso
    {
        public BPerfilAcesso(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public enum Errors { none }
        public Errors Error;

        public BPerfilAcesso Clone()
        {
            return (BPerfilAcesso)MemberwiseClone();
        }

        public static BPerfilAcesso GetByID(Sige3Database db, long ID)
        {
            BPerfilAcesso item = new BPerfilAcesso(db);
            if (!item.Select(ID))
                return null;
            return item;
        }

        private BGrupoAcesso _GrupoAcesso;
        private BPerfilHorario _PerfilHorario;

        public BGrupoAcesso GrupoAcesso
        {
            get
            {
                // There is no ID recheck, so the cached group is kept even if refGrupoAcesso
                // changes. A null result, when the row is not found, is retried on the next read.
                if (_GrupoAcesso != null) return _GrupoAcesso;
                _GrupoAcesso = BGrupoAcesso.GetByID(Database, refGrupoAcesso);
                return _GrupoAcesso;
            }
        }

        public BPerfilHorario PerfilHorario
        {
            get
            {
                if (_PerfilHorario != null) return _PerfilHorario;
                _PerfilHorario = new BPerfilHorario(Database);
                // Uses Select, not SelectIncludingDeleteds. On failure the cache is reset and null
                // is returned.
                if (!_PerfilHorario.Select(refPerfilHorario))
                    _PerfilHorario = null;
                return _PerfilHorario;
            }
        }

        /// <summary>Group name and time profile name, as "group - profile".</summary>
        public string Nome
        {
            get
            {
                string grupo = GrupoAcesso != null ? GrupoAcesso.Nome : "";
                string horario = PerfilHorario != null ? PerfilHorario.Nome : "";
                // Empty parts are dropped along with the separator. Example: group "Staff" and
                // profile "Night" give "Staff - Night", with no profile loaded the result is just
                // "Staff", and with both missing it is an empty string.
                if (horario == "") return grupo;
                if (grupo == "") return horario;
                return grupo + " - " + horario;
            }
        }

        public override string ErrorMsg()
        {
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BPerfilAcessoList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
