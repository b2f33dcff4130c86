/*
 * Business wrapper over the data row of a user attached to a web-service access request. The
 * constructor stamps defaults and GetByID loads one row or returns null. Validation always passes
 * because the error enum has only the value none. GetListInstance ties the entity to
 * BRegistoWSUtilizadoresList.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// A user of a web-service access request (BRegistoWS).
    /// </summary>
    public class BRegistoWSUtilizadores : BioRegistoWSUtilizadores
    {
        /// <summary>
        /// An unsaved row starts not deleted, stamped with the current time, with user and PC set
        /// to zero.
        /// </summary>
        public BRegistoWSUtilizadores(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public enum Errors { none }
        public Errors Error;

        /// <summary>
        /// Shallow copy: reference fields such as the database are shared with the original.
        /// </summary>
        public BRegistoWSUtilizadores Clone()
        {
            return (BRegistoWSUtilizadores)MemberwiseClone();
        }

        /// <summary>
        /// A failed Select gives null, so callers must check the result before use.
        /// </summary>
        public static BRegistoWSUtilizadores GetByID(Sige3Database db, long ID)
        {
            BRegistoWSUtilizadores item = new BRegistoWSUtilizadores(db);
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
            return new BRegistoWSUtilizadoresList(Database);
        }

        public override string DisplayName
        {
            // These rows have no display text, so lists show an empty string for them.
            get { return ""; }
        }
    }
}
