namespace QuabeLor.Business.Documentos.Linhas.Refeitorios
{
    /// <summary>
    /// The extra canteens of a sales line.
    /// </summary>
    public interface ItblDocumentoLinhaRefeitorioList
    {
    }
}
