namespace QuabeLor.Business.Autocarros.Data
{
    /// <summary>
    /// A list of zone groups (BusZonaGrupoList), as a user's business logic creates it.
    /// </summary>
    public interface ItblBusZonaGrupoList
    {
    }
}
