
namespace QuabeLor.Business.ControloAcessos
{
    public partial class AcessoRegraUtilizadorGrupo
    {
        /// <summary>
        /// The user group, cached on first read.
        /// </summary>
        private QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupo _utilizadorGrupo;
    }
}
