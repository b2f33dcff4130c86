namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// The DocumentoStatus values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum DocumentoStatus
    {
        NotIntegrated = 0,
        Normal = 1,
        Anulado = 2,
        Indefinido = 3,
        Temp = 4,
        ValorPendente = 5,
        Integrado = 6,
        Rejeitado = 7,
        Aberto = 8,
        Parcial = 9,
        Confirmado = 10,
        Temporario = 11,
        Processado = 12
    }
}
