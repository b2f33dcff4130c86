namespace QuabeLor.SIGE.Autocarro
{
    /// <summary>
    /// Entry point that hands out the bus settings; each access reads them anew.
    /// </summary>
    public class Autocarro
    {
        public QuabeLor.Business.Autocarros.Params Params
        {
            get { return new QuabeLor.Business.Autocarros.Params(); }
        }
    }
}
