/*
 * Business wrapper over the row that links a user to a terminal schedule. The constructor stamps
 * defaults and GetByID loads a row or returns null. Validation always passes because the error
 * enum has only the value none. GetListInstance ties the entity to BScheduleUserList.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// Link of a user to a terminal schedule, with its validity dates.
    /// </summary>
    public class BScheduleUser : BioScheduleUser
    {
        /// <summary>
        /// An unsaved link starts not deleted, stamped with the current time, with user and PC set
        /// to zero.
        /// </summary>
        public BScheduleUser(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public enum Errors { none }
        public Errors Error;

        /// <summary>
        /// Shallow copy that shares reference fields with the original.
        /// </summary>
        public BScheduleUser Clone()
        {
            return (BScheduleUser)MemberwiseClone();
        }

        /// <summary>
        /// Returns null when no row has this ID.
        /// </summary>
        public static BScheduleUser GetByID(Sige3Database db, long ID)
        {
            BScheduleUser item = new BScheduleUser(db);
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
            return new BScheduleUserList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
