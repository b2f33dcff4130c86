namespace QuabeLor.BusinessLayer.Apps.Facturacao
{
    /// <summary>
    /// The ErrorsVendaMultipla values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum ErrorsVendaMultipla
    {
        Já_processado = 0,
        Lista_utilizadores_vazia = 1,
        Lista_produtos_vazia = 2,
        Tipo_Documento_desconhecido = 3,
        Série_desconhecida = 4,
        Série_não_é_deste_tipo_Documento = 5
    }
}
