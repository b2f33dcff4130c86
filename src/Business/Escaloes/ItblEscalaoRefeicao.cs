namespace QuabeLor.Business.Escaloes
{
    /// <summary>
    /// The escalão that prices a user's meals.
    /// </summary>
    public interface ItblEscalaoRefeicao : ItblEscaloes
    {
        long EscalaoID { get; }
    }
}
