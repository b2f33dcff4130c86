namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// A user's meals as the shared meal logic sees them.
    /// </summary>
    public interface ItblRefeicaoMarcacaoList
    {
    }
}
