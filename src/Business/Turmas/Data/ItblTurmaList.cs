namespace QuabeLor.Business.Turmas.Data
{
    /// <summary>
    /// A list of classes (TurmaList), as a user's business logic creates it.
    /// </summary>
    public interface ItblTurmaList
    {
    }
}
