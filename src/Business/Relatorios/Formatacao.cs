/*
 * Wraps a report formatting-rule row with validation that never fails: the only Errors value is
 * none, so CanUpdate and CanDelete return true, and ErrorMsg and DisplayName stay empty.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Relatorios
{
    /// <summary>
    /// A formatting rule of a report, keyed by a filter field and a key field.
    /// </summary>
    public class Formatacao : QuabeLor.Data.Sige3.rptFormatacao, IFormatacao
    {
        public enum Errors
        {
            none
        }
        public Errors Error;

        public Formatacao(Sige3Database db)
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
        /// Error is set to none and NoError is read straight back, so this always returns true.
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
        /// Pairs the rule with a FormatacaoList on the same Database for generic list handling.
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new FormatacaoList(this.Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
