using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// A sales document line: its key, its document, its line logic, its meal price and unit.
    /// </summary>
    public interface ItblDocumentoLinha : ItblDocumentoLinhaBase
    {
        long ID { get; }

        ItblDocumento Documento { get; }

        new DocumentoLinhaBusinessBase GetBusiness();

        PrecoRefeicao GetPrecoRefeicao();

        /// <summary>
        /// The line's unit ("UnicaDiaria" for a once-a-day meal).
        /// </summary>
        string Unidade { get; set; }
    }
}
