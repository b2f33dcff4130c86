/*
 * Holds product groups read from the database, with each row created as a ProdutoGrupo bound to
 * the list's database.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.Grupos
{
    /// <summary>
    /// Product groups.
    /// </summary>
    public class ProdutoGrupoList : tblProdutoGrupoList<ProdutoGrupo>
    {
        public ProdutoGrupoList(Sige3Database db)
            : base(db)
        {
        }

        protected override ProdutoGrupo CreateItem(Sige3Database database)
        {
            return new ProdutoGrupo(database);
        }
    }
}
