namespace QuabeLor.Business.GestaoEspacos
{
    /// <summary>
    /// The GestaoEspacoEstados values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum GestaoEspacoEstados
    {
        Reservado = 0,
        Ausencia = 1,
        Cancelado = 2
    }
}
