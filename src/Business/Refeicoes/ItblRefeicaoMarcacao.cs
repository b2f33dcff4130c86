namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// A meal movement row by its kind (booking, cancellation, consumption).
    /// </summary>
    public interface ItblRefeicaoMarcacao
    {
        RefeicaoMarcacaoTipos Tipo { get; }
    }
}
