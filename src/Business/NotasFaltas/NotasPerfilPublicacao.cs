/*
 * Wraps a grade publication profile row in entity hooks that never refuse: CanUpdate and CanDelete
 * clear Error and return true, ErrorMsg is empty, and GetListInstance gives a
 * NotasPerfilPublicacaoList.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.NotasFaltas
{
    /// <summary>
    /// A publication profile of grades, found by its name ("Perfil" and the regime).
    /// </summary>
    public class NotasPerfilPublicacao : tblNotasPerfilPublicacao
    {
        /// <summary>
        /// The only member is none, so Error can hold no failure state.
        /// </summary>
        public enum Errors
        {
            none
        }
        public Errors Error;

        public NotasPerfilPublicacao(Sige3Database db)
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
        /// Resets Error before answering, so the result is always true.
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
        /// The list is built on this row's own database.
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new NotasPerfilPublicacaoList(this.Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
