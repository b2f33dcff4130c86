namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// The UtilizadorNotaTipo values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int.
    /// Aluno = 1, UtilizadorTipos.aluno: UtilizadorList passes it as the user type code.
    /// </remarks>
    public enum UtilizadorNotaTipo
    {
        Aluno = 1
    }
}
