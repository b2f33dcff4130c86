namespace QuabeLor.Business.Terceiros
{
    /// <summary>
    /// Client logic shared by the applications; the application's subclass says where the
    /// client's payment condition comes from.
    /// </summary>
    public abstract class TerceiroBusinessBase
    {
        protected ItblTerceiro _parent;

        protected TerceiroBusinessBase(ItblTerceiro parent)
        {
            _parent = parent;
        }

        public abstract ItblCondicaoPagamento GetCondicaoPagamento();
    }
}
