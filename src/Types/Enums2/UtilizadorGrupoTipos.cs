namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The UtilizadorGrupoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int.
    /// None is the not-set type, as Seleccionar (-1000): UtilizadorGrupo starts with
    /// Seleccionar and refuses to save it, its other version (UtilizadorGrupo.OtherVersion.cs) starts with None and
    /// refuses None.
    /// Default = -5: UtilizadorGrupoList.AddNewGroup saves an unset type as Default.
    /// System group types are negative (SelectForGestor lists -5,
    /// -3, -4, -2, -6, -8); the tree names no other.
    /// aluno to exaluno have the numbers UtilizadorTipos gives the same kinds (SyncLDAP stores a
    /// UtilizadorTipos as a group type); the rest follow.
    /// Seleccionar is -1000, the "not set" value the tree uses (EnumList puts -1000 first;
    /// PIEstados and RefeitorioTerminalList declare it so).
    /// </remarks>
    public enum UtilizadorGrupoTipos
    {
        Seleccionar = -1000,
        aluno = 1,
        professor = 2,
        funcionario = 3,
        visitante = 4,
        Fornecedor = 5,
        Motorista = 6,
        outro = 7,
        exaluno = 8,
        inactivo = 9,
        Operador_de_escola = 10,
        Operador_do_sistema = 11,
        Aluno = aluno,
        None = Seleccionar,
        Default = -5,
        Visitantes = visitante
    }
}
