namespace QuabeLor.Business.Biometria
{
    /// <summary>A terminal result whatever its data (one passed on as the code of another).</summary>
    public interface IResultBIO
    {
        bool Ok { get; }
    }
}
