namespace QuabeLor.Applications
{
    /// <summary>
    /// Marks an application run as a service: it updates itself in updater mode.
    /// </summary>
    public interface IMioService
    {
    }
}
