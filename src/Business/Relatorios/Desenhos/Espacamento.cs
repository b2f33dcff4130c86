/*
 * Wraps a report spacing row with validation that never fails: Errors holds only none, so NoError
 * is true, CanUpdate and CanDelete always return true, and ErrorMsg and DisplayName are empty.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Relatorios.Desenhos
{
    /// <summary>
    /// A spacing item of a report design: moves the following items down by IncrementoPosicao.
    /// </summary>
    public class Espacamento : QuabeLor.Data.Sige3.rptEspacamento, IEspacamento
    {
        public enum Errors
        {
            none
        }
        public Errors Error;

        public Espacamento(Sige3Database db)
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
        /// Error is reset before NoError is read, and since none is its only value, updates are
        /// never blocked here.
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
        /// Returns an EspacamentoList on this entity's Database for code that handles entities
        /// through IDBEntityListBase.
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new EspacamentoList(this.Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
