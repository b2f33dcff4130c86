namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// A document line as the shared document logic sees it.
    /// </summary>
    public interface ItblDocumentoLinhaBase
    {
        DocumentoLinhaBaseBusinessBase GetBusiness();
    }
}
