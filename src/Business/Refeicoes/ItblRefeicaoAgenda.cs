namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// A meal schedule as the shared meal logic sees it.
    /// </summary>
    public interface ItblRefeicaoAgenda
    {
        long ID { get; }
    }
}
