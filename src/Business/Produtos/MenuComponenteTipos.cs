namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// The MenuComponenteTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum MenuComponenteTipos
    {
        Prato = 0,
        Sopa = 1,
        Bebida = 2,
        Sobremesa = 3,
        Outro = 4
    }
}
