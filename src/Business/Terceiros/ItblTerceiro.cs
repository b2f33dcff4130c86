namespace QuabeLor.Business.Terceiros
{
    /// <summary>
    /// A client or supplier as the shared document logic sees it.
    /// </summary>
    public interface ItblTerceiro
    {
        string NIF { get; set; }
    }
}
