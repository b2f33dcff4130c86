namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// A meal shift (turno) as the shared meal logic sees it.
    /// </summary>
    public interface ItblRefeicaoTurno
    {
        long ID { get; }
    }
}
