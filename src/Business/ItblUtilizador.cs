using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business
{
    /// <summary>
    /// What documents, products and meals need of a user (Utilizador).
    /// </summary>
    public interface ItblUtilizador
    {
        long ID { get; }
        long UtilizadorID { get; }
        long refUtilizadorClasse { get; }

        /// <summary>
        /// The application's business logic of the user.
        /// </summary>
        UtilizadorBusinessBase GetBusiness();

        /// <summary>
        /// The user's normal (default) account.
        /// </summary>
        ItblUtilizadorConta GetContaNormal();

        /// <summary>
        /// True when the user may not cancel meals.
        /// </summary>
        bool GetBloqueiaAnulacao();
    }
}
