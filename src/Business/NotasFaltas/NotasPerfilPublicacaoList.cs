/*
 * Typed list of NotasPerfilPublicacao rows, the kind a profile's GetListInstance returns; each
 * item is built on the database passed in.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.NotasFaltas
{
    /// <summary>
    /// Publication profiles of grades.
    /// </summary>
    public class NotasPerfilPublicacaoList : tblNotasPerfilPublicacaoList<NotasPerfilPublicacao>
    {
        public NotasPerfilPublicacaoList(Sige3Database db)
            : base(db)
        {
        }

        protected override NotasPerfilPublicacao CreateItem(Sige3Database database)
        {
            return new NotasPerfilPublicacao(database);
        }
    }
}
