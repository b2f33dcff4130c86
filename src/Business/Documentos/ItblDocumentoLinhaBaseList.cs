namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// A document's line list as the shared document logic sees it.
    /// </summary>
    public interface ItblDocumentoLinhaBaseList
    {
        DocumentoLinhaListBaseBusinessBase GetBusiness();
    }
}
