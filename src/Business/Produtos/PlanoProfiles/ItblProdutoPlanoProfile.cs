namespace QuabeLor.Business.Produtos.PlanoProfiles
{
    /// <summary>
    /// A product accounting profile as the shared product logic sees it.
    /// </summary>
    public interface ItblProdutoPlanoProfile
    {
        long ID { get; }
    }
}
