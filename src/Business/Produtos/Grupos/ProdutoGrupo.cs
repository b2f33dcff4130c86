using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Produtos.Grupos
{
    /// <summary>
    /// A named group of products (e.g. a group of rooms or of sale items).
    /// </summary>
    public class ProdutoGrupo : tblProdutoGrupo
    {
        public ProdutoGrupo(Sige3Database db)
            : base(db)
        {
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new ProdutoGrupoList(Database);
        }

        public static ProdutoGrupo GetByID(long id)
        {
            if (id == 0) return null;
            ProdutoGrupo g = new ProdutoGrupo(Sige3AppBase.Database);
            if (!g.Select(id)) return null;
            return g;
        }
    }
}
