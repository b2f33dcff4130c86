namespace QuabeLor.Applications.Infos
{
    /// <summary>
    /// The workstation the application runs on.
    /// </summary>
    public interface IComputerBase
    {
        long ID { get; }
        string Nome { get; }
        string IP { get; }
    }
}
