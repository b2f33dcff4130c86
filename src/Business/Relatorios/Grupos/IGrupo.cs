namespace QuabeLor.Business.Relatorios.Grupos
{
    /// <summary>
    /// A group (band) of a report as the report designer sees it.
    /// </summary>
    public interface IGrupo
    {
        long ID { get; }
        Campos.ICampoList GetListaCampos();
        Campos.ICampoList ListaCampos { get; }
        IRelatorio Relatorio { get; }
    }
}
