namespace QuabeLor.Business
{
    /// <summary>
    /// A chart-of-accounts entry (Plano), as an account gives it.
    /// </summary>
    public interface ItblPlano
    {
    }
}
