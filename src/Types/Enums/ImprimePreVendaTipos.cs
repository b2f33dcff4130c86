namespace QuabeLor.Types.Enums
{
    /// <summary>
    /// The ImprimePreVendaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum ImprimePreVendaTipos
    {
        Restaurantes = 0,
        RestaurantesGraficos = 1
    }
}
