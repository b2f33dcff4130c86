namespace QuabeLor.Business.Multibanco
{
    /// <summary>
    /// A client of the Multibanco web service (MBServiceClient): pulls top-ups and payments and
    /// keeps the users' references in step.
    /// </summary>
    public interface IMultiBancoClient
    {
    }
}
