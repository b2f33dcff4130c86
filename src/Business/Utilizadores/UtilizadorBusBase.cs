namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// A user's bus logic; the subclass holds it for the user.
    /// </summary>
    public abstract class UtilizadorBusBase
    {
        protected ItblUtilizador _parent;

        protected UtilizadorBusBase(ItblUtilizador parent)
        {
            _parent = parent;
        }
    }
}
