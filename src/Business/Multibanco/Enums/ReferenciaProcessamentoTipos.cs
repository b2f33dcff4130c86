namespace QuabeLor.Business.Multibanco.Enums
{
    /// <summary>
    /// The ReferenciaProcessamentoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum ReferenciaProcessamentoTipos
    {
        Apagar = 0,
        Inserir = 1
    }
}
