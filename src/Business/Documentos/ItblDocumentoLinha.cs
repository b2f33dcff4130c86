using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// A sales document line: its key, its document, its line logic and its meal price.
    /// </summary>
    public interface ItblDocumentoLinha : ItblDocumentoLinhaBase
    {
        long ID { get; }

        ItblDocumento Documento { get; }

        new DocumentoLinhaBusinessBase GetBusiness();

        PrecoRefeicao GetPrecoRefeicao();
    }
}
