using QuabeLor.Business.Turmas;

namespace QuabeLor.Business.Horarios
{
    public partial class TurmaDisciplina
    {
        /// <summary>
        /// The class, cached on first read.
        /// </summary>
        private Turma _Turma;
    }
}
