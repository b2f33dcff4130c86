/*
 * Business row for a managed space-booking location. Its validation hooks never set an error, so
 * update and delete are always allowed, and its list instance is a GestaoEspacoList.
 */
using QuabeLor.Data;

namespace QuabeLor.Business.GestaoEspacos
{
    /// <summary>
    /// A location managed for space booking, with the workstation that books it.
    /// </summary>
    public class GestaoEspaco : QuabeLor.Data.Sige3.tblGestaoEspaco
    {
        public enum Errors
        {
            none = 0,
        }
        public Errors Error;

        /// <summary>
        /// New rows start not deleted, stamped with the current time, with user and workstation 0.
        /// </summary>
        public GestaoEspaco(QuabeLor.Data.Sige3.Sige3Database db)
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
        /// Error is reset to none before NoError is read, so this always returns true.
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
            return new GestaoEspacoList(this.Database);
        }

        public override string DisplayName
        {
            // The location has no display text of its own; this gives an empty string.
            get { return ""; }
        }
    }
}
