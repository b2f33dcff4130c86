namespace QuabeLor.Business.Relatorios.Desenhos
{
    /// <summary>
    /// A spacing item of a report design as the report designer sees it.
    /// </summary>
    public interface IEspacamento
    {
    }
}
