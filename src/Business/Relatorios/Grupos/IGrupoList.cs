namespace QuabeLor.Business.Relatorios.Grupos
{
    /// <summary>
    /// The groups of a report, looked up by level.
    /// </summary>
    public interface IGrupoList
    {
        IGrupo getGroupByNivel(int level);
        IGrupo getNextGroupByNivel(int level);
        IGrupo getPrevGroupByNivel(int level);
    }
}
