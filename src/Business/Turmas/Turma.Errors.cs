namespace QuabeLor.Business.Turmas
{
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
    }
}
