namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// The UtilizadorTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use (EnumT's switch order where it lists them).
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
