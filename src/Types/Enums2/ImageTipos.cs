namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The ImageTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum ImageTipos
    {
        Portal = 0,
        Utilizador = 1,
        Produto = 2,
        Unknow = 3,
        UtilizadorFotoRosto = 4,
        Imagens = 5
    }
}
