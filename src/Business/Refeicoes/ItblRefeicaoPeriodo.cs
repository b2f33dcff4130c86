namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// A meal period (Periodo: breakfast, lunch …).
    /// </summary>
    public interface ItblRefeicaoPeriodo : IExternalEntity
    {
        long ID { get; }
        string DisplayName { get; }
    }
}
