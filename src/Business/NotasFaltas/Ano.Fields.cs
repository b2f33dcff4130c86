namespace QuabeLor.Business.NotasFaltas
{
    public partial class Ano
    {
        /// <summary>
        /// Cache of Ano.Turmas, loaded on its first read.
        /// </summary>
        private QuabeLor.Business.Turmas.TurmaList _Turmas;
    }
}
