/*
 * Entity for a client's collection line in a SEPA direct-debit file; its constructor sets the row
 * defaults, and it accepts every update and delete.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.DebitosDirectos.Data
{
    /// <summary>
    /// A client's collection in a SEPA direct-debit file: the client and the amount.
    /// </summary>
    public class DebitosDirectosSEPACliente : tblDebitosDirectosSEPACliente
    {
        public DebitosDirectosSEPACliente(Sige3Database db) : base(db)
        {
            // New rows start not deleted, stamped with MioTime.Now, with USR and PC at zero.
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Errors has only the value none, so NoError is always true and ErrorMsg is empty.
        /// </summary>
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

        /// <summary>
        /// Resets Error and returns true, so no rule blocks saving or deleting.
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

        public override IDBEntityListBase GetListInstance()
        {
            return new DebitosDirectosSEPAClienteList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
