namespace QuabeLor.Business.Relatorios.Desenhos
{
    /// <summary>
    /// A data box of a report design as the report designer sees it.
    /// </summary>
    public interface ICaixaDado
    {
        Fontes.IFonte Fonte { get; }
    }
}
