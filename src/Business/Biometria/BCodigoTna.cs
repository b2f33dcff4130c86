/*
 * Business wrapper for a terminal's T&A key code row. The constructor marks a new row as not
 * deleted and stamps the current time with zero user and PC. GetByID loads by ID and gives null
 * when no row matches. The validation overrides clear Error and always let updates and deletes
 * through, and GetListInstance hands back a BCodigoTnaList on the same database.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// Time-and-attendance key code of a terminal: its name and the access direction it records.
    /// </summary>
    public class BCodigoTna : BioCodigoTna
    {
        public BCodigoTna(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public enum Errors { none }
        public Errors Error;

        public BCodigoTna Clone()
        {
            // MemberwiseClone gives a shallow copy, so referenced objects are shared.
            return (BCodigoTna)MemberwiseClone();
        }

        public static BCodigoTna GetByID(Sige3Database db, long ID)
        {
            BCodigoTna item = new BCodigoTna(db);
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
            return new BCodigoTnaList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
