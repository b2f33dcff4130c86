/*
 * Loads restriction exceptions in two ways. The instance method fills an existing list with one
 * product's exceptions. The static method builds a new list on the class's own database with that
 * class's exceptions.
 */
using QuabeLor.Business.Produtos.Resticoes;
using QuabeLor.Business.Turmas;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.Restricoes
{
    /// <summary>
    /// Restriction exceptions, of one product or of one class.
    /// </summary>
    public class ProdutoRestricaoList : tblProdutoRestricaoList<ProdutoRestricao>, ItblProdutoRestricaoList
    {
        public ProdutoRestricaoList(Sige3Database db)
            : base(db)
        {
        }

        protected override ProdutoRestricao CreateItem(Sige3Database database)
        {
            return new ProdutoRestricao(database);
        }

        /// <summary>
        /// The list is not cleared here, and produto must not be null because its ID is read
        /// directly.
        /// </summary>
        public void SelectByProduto(Produto produto)
        {
            SelectRowByProduto(produto.ID);
        }

        /// <summary>
        /// turma must not be null: both its Database and its ID are read.
        /// </summary>
        public static ProdutoRestricaoList GetByTurma(Turma turma)
        {
            ProdutoRestricaoList l = new ProdutoRestricaoList(turma.Database);
            l.SelectRowByTurma(turma.ID);
            return l;
        }
    }
}
