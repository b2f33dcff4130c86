/*
 * Typed list of UtilizadorHistoricoProcesso rows, which GetByProcesso, InsertOrUpdate and
 * GetListInstance create; CreateItem makes each item on the given database.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores
{
    public class UtilizadorHistoricoProcessoList : tblUtilizadorHistoricoProcessoList<UtilizadorHistoricoProcesso>
    {
        public UtilizadorHistoricoProcessoList(Sige3Database db) : base(db) { }

        protected override UtilizadorHistoricoProcesso CreateItem(Sige3Database database)
        {
            return new UtilizadorHistoricoProcesso(database);
        }
    }
}
