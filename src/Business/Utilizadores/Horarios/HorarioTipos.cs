namespace QuabeLor.Business.Utilizadores.Horarios
{
    /// <summary>
    /// The HorarioTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum HorarioTipos
    {
        Aula = 0,
        Outro = 1
    }
}
