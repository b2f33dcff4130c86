namespace QuabeLor.Business.Documentos.Linhas.Refeitorios
{
    /// <summary>
    /// An extra canteen a sales line's meals can be taken at.
    /// </summary>
    public interface ItblDocumentoLinhaRefeitorio
    {
    }
}
