namespace QuabeLor.Business.Produtos.Agendas
{
    /// <summary>
    /// The ProdutoAgendaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum ProdutoAgendaTipos
    {
        Dia = 0,
        EntreDatas = 1,
        DiaSemana = 2,
        EntreHoras = 3
    }
}
