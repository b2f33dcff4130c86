namespace QuabeLor.Business.Relatorios.Desenhos
{
    /// <summary>
    /// A list of data boxes as the report designer sees it.
    /// </summary>
    public interface ICaixaDadoList
    {
    }
}
