namespace QuabeLor.Business.Motivos
{
    /// <summary>
    /// The MotivoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum MotivoTipos
    {
        Registo_Manual = 0,
        Substituição_de_cartão = 1,
        Registo_de_Visitante = 2,
        Falta = 3,
        Férias = 4
    }
}
