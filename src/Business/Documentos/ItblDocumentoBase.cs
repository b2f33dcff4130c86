namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// The least a caller needs of a written document: its key.
    /// </summary>
    public interface ItblDocumentoBase
    {
        long DocumentoID { get; }
    }
}
