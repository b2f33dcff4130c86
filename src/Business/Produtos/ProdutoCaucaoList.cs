/*
 * Narrows the deposit products offered to one user. The parameterless SelectForSale fills the list
 * first. Then every product on a line of a document behind a deposit the user still holds is
 * removed from it.
 */
using QuabeLor.Business.Documentos;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// Deposit products.
    /// </summary>
    public class ProdutoCaucaoList : tblProdutoCaucaoList<ProdutoCaucao>
    {
        public ProdutoCaucaoList(Sige3Database db)
            : base(db)
        {
        }

        protected override ProdutoCaucao CreateItem(Sige3Database database)
        {
            return new ProdutoCaucao(database);
        }

        /// <summary>
        /// The deposit products on sale, less those whose deposit the user already holds (paid
        /// and not returned).
        /// </summary>
        public void SelectForSale(long utilizadorId)
        {
            SelectForSale();
            CaucaoList caucoes = new CaucaoList(Database);
            caucoes.SelectByUser(utilizadorId);
            foreach (Caucao c in caucoes)
            {
                // A deposit with a reversal document counts as returned, so its products stay on
                // sale.
                if (c.refDocumentoExtorno != 0) continue;
                Documento doc = Documento.GetByID(Database, c.refDocumento);
                // A deposit whose document cannot be loaded removes no products.
                if (doc == null) continue;
                foreach (DocumentoLinha l in doc.Linhas)
                    RemoveAll(p => p.refProduto == l.refProduto);
            }
        }

        public int IndexOfProduto(long refProduto)
        {
            return FindIndex(p => p.refProduto == refProduto);
        }
    }
}
