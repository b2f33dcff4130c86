/*
 * Collection type for VectorCustoDescricao records. CreateItem builds each loaded row on the
 * list's database, and VectorCustoDescricao.Get uses this list to load the table.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Vectores
{
    public class VectorCustoDescricaoList : tblVectorCustoDescList<VectorCustoDescricao>
    {
        #region Constructor and Destructor

        public VectorCustoDescricaoList(Sige3Database db) : base(db) { }

        protected override VectorCustoDescricao CreateItem(Sige3Database database)
        {
            return new VectorCustoDescricao(database);
        }
        #endregion
    }
}
