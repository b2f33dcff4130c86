namespace QuabeLor.Applications.Infos
{
    /// <summary>
    /// The entity (school, company) the application works for.
    /// </summary>
    public interface IEntidadeBase
    {
        long ID { get; }
    }
}
