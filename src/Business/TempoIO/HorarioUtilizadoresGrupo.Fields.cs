using QuabeLor.Business.Utilizadores.Grupos;

namespace QuabeLor.Business.TempoIO
{
    public partial class HorarioUtilizadoresGrupo
    {
        /// <summary>
        /// The user group, cached on first read.
        /// </summary>
        private UtilizadorGrupo _UtilizadorGrupo;
    }
}
