namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// The lines of a sales document.
    /// </summary>
    public interface ItblDocumentoLinhaList : ItblDocumentoLinhaBaseList, System.Collections.IEnumerable
    {
    }
}
