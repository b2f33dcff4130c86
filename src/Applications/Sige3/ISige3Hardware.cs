namespace QuabeLor.Applications.Sige3
{
    /// <summary>
    /// Marks an application that drives the devices registered for its workstation.
    /// </summary>
    public interface ISige3Hardware
    {
    }
}
