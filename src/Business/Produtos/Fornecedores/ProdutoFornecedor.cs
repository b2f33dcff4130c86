/*
 * Links a product to a supplier, loads the supplier (a third party) from refFornecedor on first
 * read and exposes its name.
 */
using QuabeLor.Business.Terceiros;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.Fornecedores
{
    /// <summary>
    /// A supplier of a product (refFornecedor, a third party) and the price it charges.
    /// </summary>
    public class ProdutoFornecedor : tblProdutoFornecedor
    {
        public ProdutoFornecedor(Sige3Database db)
            : base(db)
        {
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new ProdutoFornecedorList(Database);
        }

        private Terceiro _fornecedor;

        public Terceiro Fornecedor
        {
            get
            {
                // The supplier is cached only after a lookup that finds it; while the lookup
                // returns null, it is repeated on each read.
                if (_fornecedor == null)
                    _fornecedor = Terceiro.GetByID(Database, refFornecedor);
                return _fornecedor;
            }
        }

        public string FornecedorNome
        {
            // Gives empty text when the supplier cannot be found.
            get { return Fornecedor == null ? "" : Fornecedor.Nome; }
        }
    }
}
