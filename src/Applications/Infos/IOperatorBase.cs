namespace QuabeLor.Applications.Infos
{
    /// <summary>
    /// The operator logged in to the application.
    /// </summary>
    public interface IOperatorBase
    {
        long ID { get; }
        string Nome { get; }
    }
}
