namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The DiasSemana values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int.
    /// Domingo to Sabado are 0 to 6: HorarioList.FilterByDay casts (int)DateTime.DayOfWeek to
    /// DiasSemana, and AcessoRegraTime says the week starts on Sunday.
    /// Invalido (-1) is no day: Horario starts with it and refuses to save it.
    /// </remarks>
    public enum DiasSemana
    {
        Domingo = 0,
        Segunda = 1,
        Terca = 2,
        Quarta = 3,
        Quinta = 4,
        Sexta = 5,
        Sabado = 6,
        Invalido = -1
    }
}
