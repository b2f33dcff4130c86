namespace QuabeLor.Business.ArtigosApoio
{
    /// <summary>
    /// A user's support articles.
    /// </summary>
    public interface ItblUtilizadorArtigosApoioList
    {
    }
}
