/*
 * Business row for a bookable room of a location. It keeps the default validation, which never
 * fails. Its list instance is GestaoEspacoSubLocalList.
 */
using QuabeLor.Data;

namespace QuabeLor.Business.GestaoEspacos
{
    /// <summary>
    /// A room (sublocation) of a location that can be booked on its own, with its capacity.
    /// </summary>
    public class GestaoEspacoSubLocal : QuabeLor.Data.Sige3.tblGestaoEspacoSubLocal
    {
        public enum Errors
        {
            none = 0,
        }
        public Errors Error;

        /// <summary>
        /// Defaults for a new row: not deleted, updated now, user and workstation 0.
        /// </summary>
        public GestaoEspacoSubLocal(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }
        public override string ErrorMsg()
        {
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// Resets Error to none, then reads it back, so the answer is always true.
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

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new GestaoEspacoSubLocalList(this.Database);
        }

        public override string DisplayName
        {
            // The room's name is what lists and pickers show.
            get { return Nome; }
        }
    }
}
