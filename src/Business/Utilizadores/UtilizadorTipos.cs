namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// The UtilizadorTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int.
    /// aluno to ExAluno follow EnumT's switch order; UtilizadorGrupoTipos gives the same kinds the
    /// same numbers, because SyncLDAP stores a UtilizadorTipos as a group type and
    /// UtilizadorNotaTipo.Aluno stands for aluno.
    /// Seleccionar is -1000, the "not set" value the tree uses (EnumList puts -1000 first;
    /// PIEstados and RefeitorioTerminalList declare it so).
    /// </remarks>
    public enum UtilizadorTipos
    {
        aluno = 0,
        professor = 1,
        funcionario = 2,
        visitante = 3,
        fornecedor = 4,
        Motorista = 5,
        Outro = 6,
        ExAluno = 7,
        Seleccionar = -1000
    }
}
