using QuabeLor.Business.Utilizadores.Grupos;

namespace QuabeLor.Business.ControloAcessos
{
    public partial class AcessoLotacaoGrupoUtilizador
    {
        /// <summary>
        /// The user group, cached on first read.
        /// </summary>
        private UtilizadorGrupo _GrupoUtilizador;
    }
}
