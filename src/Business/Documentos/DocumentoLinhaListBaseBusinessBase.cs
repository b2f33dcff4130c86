namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// Base of the line-list logic shared by every kind of document.
    /// </summary>
    public abstract class DocumentoLinhaListBaseBusinessBase
    {
    }
}
