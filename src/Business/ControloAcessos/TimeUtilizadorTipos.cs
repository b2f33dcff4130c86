namespace QuabeLor.Business.ControloAcessos
{
    /// <summary>
    /// The TimeUtilizadorTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum TimeUtilizadorTipos
    {
        Total = 0,
        Diario = 1,
        Semanal = 2,
        Mensal = 3,
        Ilimitado = 4
    }
}
