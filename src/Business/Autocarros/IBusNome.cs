namespace QuabeLor.Business.Autocarros
{
    /// <summary>
    /// A bus item shown by its designation (stop, trip).
    /// </summary>
    public interface IBusNome
    {
        string Designacao { get; }
    }
}
