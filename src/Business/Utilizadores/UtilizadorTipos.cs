namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// The UtilizadorTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int.
    /// aluno to ExAluno follow EnumT's switch order from 1: 0 is no type (Utilizador.CanUpdate
    /// refuses Tipo 0 as TipoNull); UtilizadorGrupoTipos gives the same kinds the
    /// same numbers, because SyncLDAP stores a UtilizadorTipos as a group type and
    /// UtilizadorNotaTipo.Aluno stands for aluno.
    /// Seleccionar is -1000, the "not set" value the tree uses (EnumList puts -1000 first;
    /// PIEstados and RefeitorioTerminalList declare it so).
    /// </remarks>
    public enum UtilizadorTipos
    {
        aluno = 1,
        professor = 2,
        funcionario = 3,
        visitante = 4,
        fornecedor = 5,
        Motorista = 6,
        Outro = 7,
        ExAluno = 8,
        Seleccionar = -1000
    }
}
