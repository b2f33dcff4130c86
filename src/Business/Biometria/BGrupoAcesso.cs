/*
 * Business wrapper for an access group row. The constructor marks new rows not deleted, with the
 * current time and zero user and PC. GetByID gives null when the select finds nothing. Both
 * validation checks reset Error to none and so always pass, and DisplayName shows Nome.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// Terminal access group; its access profiles (BPerfilAcesso) pair it with time profiles.
    /// </summary>
    public class BGrupoAcesso : BioGrupoAcesso
    {
        public BGrupoAcesso(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public enum Errors { none }
        public Errors Error;

        public BGrupoAcesso Clone()
        {
            // Shallow MemberwiseClone, so referenced objects stay shared between the original and
            // the copy.
            return (BGrupoAcesso)MemberwiseClone();
        }

        public static BGrupoAcesso GetByID(Sige3Database db, long ID)
        {
            BGrupoAcesso item = new BGrupoAcesso(db);
            // The null result tells callers such as BPerfilAcesso.GrupoAcesso that the row is
            // missing.
            if (!item.Select(ID))
                return null;
            return item;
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
            return new BGrupoAcessoList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
