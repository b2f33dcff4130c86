namespace QuabeLor.Business
{
    /// <summary>
    /// A user class (UtilizadorClasse), as a sale session gives it.
    /// </summary>
    public interface ItblUtilizadorClasse
    {
        long ID { get; }
    }
}
