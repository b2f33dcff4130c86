/*
 * Wraps a grade publication row in entity hooks that never refuse: CanUpdate and CanDelete clear
 * Error and return true, ErrorMsg is empty, and DisplayName is the Nome column.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.NotasFaltas
{
    /// <summary>
    /// A publication of grades: which period (reflNotasPeriodo) is published under which publication profile, and whether it is active.
    /// </summary>
    public class NotasPublicacao : tblNotasPublicacao
    {
        /// <summary>
        /// With none as the sole member, NoError is true whatever value code assigns to Error.
        /// </summary>
        public enum Errors
        {
            none
        }
        public Errors Error;

        public NotasPublicacao(Sige3Database db)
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
        /// Returns a list of NotasPublicacao items on this row's own database.
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new NotasPublicacaoList(this.Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
