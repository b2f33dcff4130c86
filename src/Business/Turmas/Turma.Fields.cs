namespace QuabeLor.Business.Turmas
{
    /// <summary>
    /// The state Turma.cs works with: the error of the last check and the caches its properties
    /// load on first read (each setter of a ref* column clears its cache).
    /// </summary>
    public partial class Turma
    {
        /// <summary>
        /// Why the last CanUpdate or CanDelete failed; ErrorMsg gives its text.
        /// </summary>
        public enum Errors
        {
            none,
            NomeNull,
            AnoNull,
            UtilizadoresNotNull,
            CicloNull
        }

        /// <summary>
        /// Result of the last CanUpdate or CanDelete.
        /// </summary>
        public Errors Error;

        private TurmaBusinessBase _business;
        private QuabeLor.Business.Entidades.Establecimento _Entidade;
        private QuabeLor.Business.Entidades.Establecimento _entidade;
        private QuabeLor.Business.Utilizadores.Horarios.HorarioList _horarios;
        private QuabeLor.Business.Utilizadores.UtilizadorList _utilizadores;
        private TurmaUtilizadorList _turmaUtilizadores;
        private QuabeLor.Business.Acessos.UltimosTempos.UltimoTempoList _ultimoTempos;
        private QuabeLor.Business.Turmas.Ciclos.TurmaCiclo _ciclo;
        private QuabeLor.Business.Utilizadores.Utilizador _director;
        private QuabeLor.Business.NotasFaltas.NotasPerfilPeriodo _PerfilAvaliacao;
        private QuabeLor.Business.NotasFaltas.Ano _Ano;
        private QuabeLor.Business.Utilizadores.Horarios.TurmaDisciplinaList _Disciplinas;
        private QuabeLor.Business.RegimeEnsinos.RegimeEnsino _regime;
    }
}
