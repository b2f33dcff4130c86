/*
 * Wraps a BioTerminalFinger row with this layer's defaults and checks. The constructor marks a new
 * record as not deleted, stamps UPD with the current time and zeroes USR and PC. Errors has only
 * none, and CanUpdate and CanDelete reset Error before reading NoError, so both always allow the
 * change.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// Date of the last fingerprint template a terminal sent for a user.
    /// </summary>
    public class BTerminalFinger : BioTerminalFinger
    {
        public BTerminalFinger(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public enum Errors { none }
        public Errors Error;

        public BTerminalFinger Clone()
        {
            // MemberwiseClone is a shallow copy, so the clone shares reference fields such as
            // Database with this record.
            return (BTerminalFinger)MemberwiseClone();
        }

        public static BTerminalFinger GetByID(Sige3Database db, long ID)
        {
            BTerminalFinger item = new BTerminalFinger(db);
            // Returns null when no row has this ID, not a half-filled object.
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
            return new BTerminalFingerList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
