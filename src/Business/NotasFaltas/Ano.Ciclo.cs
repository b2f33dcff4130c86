namespace QuabeLor.Business.NotasFaltas
{
    public partial class Ano
    {
        /// <summary>
        /// ID of the teaching cycle a class of this year belongs to, mapped from the year's name
        /// by Turma.GetFromAno ("7" to "9" give cycle 4 ...); 0 when that cycle has no row.
        /// </summary>
        public long GetCiclo()
        {
            return QuabeLor.Business.Turmas.Turma.GetFromAno(Nome).ID;
        }
    }
}
