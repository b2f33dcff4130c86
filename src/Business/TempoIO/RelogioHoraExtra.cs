/*
 * Entity for one overtime record. It has no validation rules, and GetByID loads a single row from
 * the application-wide database.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Strings;
using QuabeLor.Types;

namespace QuabeLor.Business.TempoIO
{
    public class RelogioHoraExtra : tblRelogioHoraExtra
    {
        public Errors Error;

        /// <summary>
        /// New records start not deleted, stamped with the current time, and with the user and
        /// station fields set to 0.
        /// </summary>
        public RelogioHoraExtra(Sige3Database db)
            : base(db)
        {
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// The only Errors value is none, so the message is always empty.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.none: break;
            }
            return string.Empty;
        }

        public override bool NoError { get { return Error == Errors.none; } }

        /// <summary>
        /// Resets Error each time, so update and delete are always allowed.
        /// </summary>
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

        /// <summary>
        /// Returns null when no row has this ID.
        /// </summary>
        static public RelogioHoraExtra GetByID(long ID)
        {
            RelogioHoraExtra item = new RelogioHoraExtra(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            if (item.Select(ID)) return item;
            return null;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new RelogioHoraExtraList(Database);
        }

        public override string DisplayName { get { return string.Empty; } }

        public enum Errors { none = 0 }
    }
}
