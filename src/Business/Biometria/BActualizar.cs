/*
 * Business wrapper for one row of per-terminal sync markers. The constructor stamps a new row as
 * not deleted, with the current time and zero user and PC. GetByID loads a row by ID and returns
 * null when the select fails. The validation members always report no error, so updates and
 * deletes are never blocked. GetListInstance ties the row to a BActualizarList over the same
 * database.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// Per-terminal markers of the last sync of each kind of data (logs, users, schedules, holidays, groups).
    /// </summary>
    public class BActualizar : BioActualizar
    {
        public BActualizar(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public enum Errors { none }
        public Errors Error;

        public BActualizar Clone()
        {
            // MemberwiseClone makes a shallow copy, so any objects the row refers to stay shared
            // with the original.
            return (BActualizar)MemberwiseClone();
        }

        public static BActualizar GetByID(Sige3Database db, long ID)
        {
            BActualizar item = new BActualizar(db);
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
            return new BActualizarList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
