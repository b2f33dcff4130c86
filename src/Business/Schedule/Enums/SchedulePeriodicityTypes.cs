namespace QuabeLor.Business.Schedule.Enums
{
    /// <summary>
    /// The SchedulePeriodicityTypes values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum SchedulePeriodicityTypes
    {
        Minutos = 0,
        Dias = 1
    }
}
