using QuabeLor.Business.Turmas;

namespace QuabeLor.Business.Acessos.UltimosTempos
{
    public partial class UltimoTempo
    {
        /// <summary>
        /// The class, cached on first read.
        /// </summary>
        private Turma _turma;
    }
}
