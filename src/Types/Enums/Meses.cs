namespace QuabeLor.Types.Enums
{
    /// <summary>
    /// The Meses values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The months, numbered as DateTime.Month is: MioRegional names month 1
    /// Janeiro through 12 Dezembro (and 3 Marco).
    /// </remarks>
    public enum Meses
    {
        Janeiro = 1,
        Fevereiro = 2,
        Marco = 3,
        Abril = 4,
        Maio = 5,
        Junho = 6,
        Julho = 7,
        Agosto = 8,
        Setembro = 9,
        Outubro = 10,
        Novembro = 11,
        Dezembro = 12
    }
}
