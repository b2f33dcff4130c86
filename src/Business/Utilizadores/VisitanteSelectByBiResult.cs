namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// The VisitanteSelectByBiResult values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum VisitanteSelectByBiResult
    {
        Existe = 0,
        Nao_existe = 1,
        Existe_mas_nao_e_visitante = 2
    }
}
