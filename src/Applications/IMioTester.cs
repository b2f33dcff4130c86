namespace QuabeLor.Applications
{
    /// <summary>
    /// Marks a test host: a database version that differs does not close it.
    /// </summary>
    public interface IMioTester
    {
    }
}
