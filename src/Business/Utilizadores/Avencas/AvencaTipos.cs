namespace QuabeLor.Business.Utilizadores.Avencas
{
    /// <summary>
    /// The AvencaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use (EnumT's switch order where it lists them).
    /// </remarks>
    public enum AvencaTipos
    {
        Normal = 0,
        Diária = 1,
        Unica_diária = 2,
        Unica_periodo = 3
    }
}
