/*
 * Typed list of users' parent records; CreateItem makes each row a UtilizadorFiliacao, whose
 * GetListInstance returns this list.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.UtilizadorFiliacaos
{
    public class UtilizadorFiliacaoList : tblUtilizadorFiliacaoList<UtilizadorFiliacao>
    {
        public UtilizadorFiliacaoList(Sige3Database db) : base(db) { }

        protected override UtilizadorFiliacao CreateItem(Sige3Database database)
        {
            return new UtilizadorFiliacao(database);
        }
    }
}
