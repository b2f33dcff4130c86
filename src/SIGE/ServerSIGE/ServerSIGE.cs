namespace QuabeLor.SIGE.ServerSIGE
{
    /// <summary>
    /// Entry point that hands out the SIGE server settings.
    /// </summary>
    public class ServerSIGE
    {
        public Params Params
        {
            get { return new Params(); }
        }
    }
}
