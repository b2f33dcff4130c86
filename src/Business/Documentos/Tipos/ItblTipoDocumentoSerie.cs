namespace QuabeLor.Business.Documentos.Tipos
{
    /// <summary>
    /// A document series (type, numbering, year) as the shared document logic sees it.
    /// </summary>
    public interface ItblTipoDocumentoSerie
    {
    }
}
