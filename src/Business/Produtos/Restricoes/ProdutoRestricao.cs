using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.Restricoes
{
    /// <summary>
    /// An exception to a product's default sale restriction, for one class (turma).
    /// </summary>
    public class ProdutoRestricao : tblProdutoRestricao
    {
        public ProdutoRestricao(Sige3Database db)
            : base(db)
        {
        }
    }
}
