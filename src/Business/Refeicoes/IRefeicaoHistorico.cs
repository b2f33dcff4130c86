using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// One movement of a meal (booking, cancellation or consumption): where it came from, the
    /// document line that paid it and how many meals.
    /// </summary>
    public interface IRefeicaoHistorico
    {
        long ID { get; }
        RefeicaoOrigem Origem { get; }
        int Quant { get; }
        ItblDocumentoLinha DocumentoLinha { get; }
        ItblDocumento GetDocumento();
    }
}
