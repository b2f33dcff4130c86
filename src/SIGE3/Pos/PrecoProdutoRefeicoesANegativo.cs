namespace QuabeLor.Sige3.Pos
{
    /// <summary>
    /// Serve para quando se fica a dever refeições.
    /// </summary>
    public class PrecoProdutoRefeicoesANegativo
    {
        /// <summary>
        /// Price of the meals owed by the user; null when built with the parameterless constructor.
        /// </summary>
        public QuabeLor.Business.Produtos.PrecoProduto Total {get; set;}

        /// <summary>
        /// Simples construtor
        /// </summary>
        /// <param name="preco"></param>
        public PrecoProdutoRefeicoesANegativo(QuabeLor.Business.Produtos.PrecoProduto preco)
        {
            Total = preco;
        }

        /// <summary>
        /// Leaves Total null and Numero zero, so callers must assign both before use.
        /// </summary>
        public PrecoProdutoRefeicoesANegativo ()
        {
        }

        /// <summary>
        /// Count of meals owed at this price.
        /// </summary>
        public int Numero { get; set; }
    }
}
