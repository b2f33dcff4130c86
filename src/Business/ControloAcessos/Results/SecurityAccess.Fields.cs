using QuabeLor.Business.Config.RedeSIGE.Postos;

namespace QuabeLor.Business.ControloAcessos.Results
{
    public partial class SecurityAccess
    {
        /// <summary>
        /// Backs Postos: the workstations the signal is sent to.
        /// </summary>
        private PostoList _postolist;
    }
}
