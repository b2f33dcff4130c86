namespace QuabeLor.Business.Documentos.Processamentos
{
    /// <summary>
    /// The ProcessamentoPrevioTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum ProcessamentoPrevioTipos
    {
        Facturas = 0,
        NotasDeCredito = 1
    }
}
