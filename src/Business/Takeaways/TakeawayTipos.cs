namespace QuabeLor.Business.Takeaways
{
    /// <summary>
    /// The TakeawayTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum TakeawayTipos
    {
        Agenda = 0,
        Bebidas = 1,
        Acompanhamentos = 2
    }
}
