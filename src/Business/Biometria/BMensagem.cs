/*
 * Business wrapper for a terminal notice row. The constructor marks new rows not deleted, with the
 * current time and zero user and PC. GetByID returns null when no row has the ID, and CanUpdate
 * and CanDelete reset Error and always succeed. DisplayName gives Nome, and GetListInstance
 * returns a BMensagemList on the same database.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// A notice shown on terminal screens between two dates.
    /// </summary>
    public class BMensagem : BioMensagem
    {
        public BMensagem(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public enum Errors { none }
        public Errors Error;

        public BMensagem Clone()
        {
            // MemberwiseClone is shallow, so both copies share the objects they refer to.
            return (BMensagem)MemberwiseClone();
        }

        public static BMensagem GetByID(Sige3Database db, long ID)
        {
            BMensagem item = new BMensagem(db);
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
            return new BMensagemList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
