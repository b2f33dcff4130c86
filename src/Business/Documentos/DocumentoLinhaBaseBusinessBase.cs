namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// Base of the line logic shared by every kind of document line.
    /// </summary>
    public abstract class DocumentoLinhaBaseBusinessBase
    {
    }
}
