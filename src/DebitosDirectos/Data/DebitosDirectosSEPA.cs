using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.DebitosDirectos.Data
{
    /// <summary>
    /// A SEPA direct-debit file sent to the bank (its message id, content, transactions and
    /// total) and the status report the bank returned for it.
    /// </summary>
    public class DebitosDirectosSEPA : tblDebitosDirectosSEPA
    {
        public DebitosDirectosSEPA(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public enum Errors { none }
        public Errors Error;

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
            return new DebitosDirectosSEPAList(Database);
        }

        public override string DisplayName
        {
            get { return FicheiroID; }
        }
    }
}
