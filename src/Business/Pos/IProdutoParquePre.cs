namespace QuabeLor.Business.Pos
{
    /// <summary>
    /// A pay-before parking sale at the POS: the parking product.
    /// </summary>
    public interface IProdutoParquePre
    {
        ItblProduto Produto { get; }
    }
}
