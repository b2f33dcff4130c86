using System.Collections.Generic;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.Grupos
{
    /// <summary>
    /// The group memberships of products (one row per product and group).
    /// </summary>
    public class ProdutoGruposList : tblProdutoGruposList<ProdutoGrupos>
    {
        public ProdutoGruposList(Sige3Database db)
            : base(db)
        {
        }

        protected override ProdutoGrupos CreateItem(Sige3Database database)
        {
            return new ProdutoGrupos(database);
        }

        /// <summary>
        /// The groups of these memberships (those that still exist).
        /// </summary>
        public List<ProdutoGrupo> GetList()
        {
            List<ProdutoGrupo> r = new List<ProdutoGrupo>();
            foreach (ProdutoGrupos g in this)
                if (g.ProdutoGrupo != null) r.Add(g.ProdutoGrupo);
            return r;
        }

        public void SelectByProduto(Produto produto)
        {
            SelectRowByProduto(produto.ID);
        }
    }
}
