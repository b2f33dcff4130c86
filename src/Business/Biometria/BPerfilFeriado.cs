/*
 * Business wrapper over the holiday profile data row. The constructor stamps defaults and GetByID
 * loads one row by its ID. Validation always passes because the error enum has only the value
 * none, so CanUpdate and CanDelete never block a save or a delete. GetListInstance ties the entity
 * to BPerfilFeriadoList.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// Holiday profile: a named set of holidays (BFeriado) with the time coding used on them.
    /// </summary>
    public class BPerfilFeriado : BioPerfilFeriado
    {
        /// <summary>
        /// A new, unsaved profile carries these values: not deleted, stamped with the current time,
        /// and user and PC set to zero.
        /// </summary>
        public BPerfilFeriado(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public enum Errors { none }
        public Errors Error;

        /// <summary>
        /// MemberwiseClone is shallow, so reference fields such as the database are shared with the
        /// original.
        /// </summary>
        public BPerfilFeriado Clone()
        {
            return (BPerfilFeriado)MemberwiseClone();
        }

        /// <summary>
        /// Returns null rather than a half-filled object when no row has this ID.
        /// </summary>
        public static BPerfilFeriado GetByID(Sige3Database db, long ID)
        {
            BPerfilFeriado item = new BPerfilFeriado(db);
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
            return new BPerfilFeriadoList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
