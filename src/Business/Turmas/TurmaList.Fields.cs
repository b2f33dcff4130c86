namespace QuabeLor.Business.Turmas
{
    public partial class TurmaList
    {
        /// <summary>
        /// Cache of TurmaList.Anos, loaded on its first read.
        /// </summary>
        private QuabeLor.Business.NotasFaltas.AnoList _Anos;
    }
}
