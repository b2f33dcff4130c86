namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// A user's meals as the shared meal logic sees them (with the membership test of
    /// IRefeicaoList1, so the user's meal list converts to it).
    /// </summary>
    public interface ItblRefeicaoMarcacaoList : QuabeLor.Business.Utilizadores.Refeicoes.IRefeicaoList1
    {
    }
}
