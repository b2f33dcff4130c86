namespace QuabeLor.Business.Interfaces
{
    /// <summary>
    /// A parking stay of a user.
    /// </summary>
    public interface ItblAcessoParque
    {
    }
}
