namespace QuabeLor.Business.Taxes.IRS
{
    /// <summary>
    /// The IRSTipo values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum IRSTipo
    {
        Refeicao = 0,
        Ambos = 1,
        Transportes = 2
    }
}
