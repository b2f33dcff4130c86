namespace QuabeLor.Business.Relatorios.Desenhos
{
    /// <summary>
    /// The drawings (design items) of a report as the report designer sees them.
    /// </summary>
    public interface IDesenhoList
    {
    }
}
