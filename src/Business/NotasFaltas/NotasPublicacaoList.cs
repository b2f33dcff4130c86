/*
 * Typed list of NotasPublicacao rows; CreateItem makes each one on the database given, matching
 * what NotasPublicacao.GetListInstance returns.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.NotasFaltas
{
    /// <summary>
    /// Publications of grades.
    /// </summary>
    public class NotasPublicacaoList : tblNotasPublicacaoList<NotasPublicacao>
    {
        public NotasPublicacaoList(Sige3Database db)
            : base(db)
        {
        }

        protected override NotasPublicacao CreateItem(Sige3Database database)
        {
            return new NotasPublicacao(database);
        }
    }
}
