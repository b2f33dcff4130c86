namespace QuabeLor.Applications.Infos
{
    /// <summary>
    /// The registered application row of the running program.
    /// </summary>
    public interface IApplicationBase
    {
        long ID { get; }
        string Nome { get; }
    }
}
