namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The UtilizadorGrupoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use (EnumT's switch order where it lists them).
    /// Seleccionar is -1000, the "not set" value the tree uses (EnumList puts -1000 first;
    /// PIEstados and RefeitorioTerminalList declare it so).
    /// </remarks>
    public enum UtilizadorGrupoTipos
    {
        Seleccionar = -1000,
        exaluno = 0,
        inactivo = 1,
        Operador_de_escola = 2,
        Operador_do_sistema = 3,
        outro = 4,
        Fornecedor = 5,
        Motorista = 6,
        aluno = 7,
        funcionario = 8,
        professor = 9,
        visitante = 10,
        Aluno = aluno,
        None = 11,
        Default = 12,
        Visitantes = 13
    }
}
