/*
 * Wraps a report design line row with validation that never fails: the only Errors value is none,
 * so CanUpdate and CanDelete return true, and ErrorMsg and DisplayName return empty strings.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Relatorios.Desenhos
{
    /// <summary>
    /// A line of a report design: position, length and thickness.
    /// </summary>
    public class DesignLinha : QuabeLor.Data.Sige3.rptDesignLinha, IDesignLinha
    {
        public enum Errors
        {
            none
        }
        public Errors Error;

        public DesignLinha(Sige3Database db)
            : base(db)
        {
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
        /// Clears Error first and then reads NoError, which is always true because Errors has no
        /// other value.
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
        /// Code that works through IDBEntityListBase receives a DesignLinhaList on the same
        /// Database.
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new DesignLinhaList(this.Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
