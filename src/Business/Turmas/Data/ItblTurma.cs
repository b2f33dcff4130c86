namespace QuabeLor.Business.Turmas.Data
{
    /// <summary>
    /// A class (Turma), as the business logic that works with classes sees it.
    /// </summary>
    public interface ItblTurma
    {
    }
}
