using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business
{
    /// <summary>
    /// What documents, products and meals need of a user (Utilizador).
    /// </summary>
    public interface ItblUtilizador : IExternalEntity
    {
        long ID { get; }
        long UtilizadorID { get; }
        long refUtilizadorClasse { get; }

        /// <summary>
        /// The application's business logic of the user.
        /// </summary>
        UtilizadorBusinessBase GetBusiness();

        /// <summary>
        /// The escalão that prices the user's products.
        /// </summary>
        QuabeLor.Business.Escaloes.ItblEscalaoProduto GetEscalaoProduto();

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
