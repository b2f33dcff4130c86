namespace QuabeLor.Applications
{
    /// <summary>
    /// Marks an application that runs without a user interface (console or web host).
    /// </summary>
    public interface IMioConsole
    {
    }
}
