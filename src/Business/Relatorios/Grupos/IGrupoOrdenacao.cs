namespace QuabeLor.Business.Relatorios.Grupos
{
    /// <summary>
    /// A sort order of a report group as the report designer sees it.
    /// </summary>
    public interface IGrupoOrdenacao
    {
    }
}
