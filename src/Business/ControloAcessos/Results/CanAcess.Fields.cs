using QuabeLor.Business.Utilizadores.Grupos;

namespace QuabeLor.Business.ControloAcessos.Results
{
    public partial class CanAcess
    {
        /// <summary>
        /// The user group when the check is made for a group instead of a user.
        /// </summary>
        private UtilizadorGrupo _ug;
    }
}
