using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Turmas
{
    /// <summary>
    /// A school year level (Ano) that classes of a school year are in; TurmaList selects the
    /// classes of one by its Ano text.
    /// </summary>
    public class TurmaAno : tblTurmaAno
    {
        public TurmaAno(Sige3Database db)
            : base(db)
        {
        }
    }
}
