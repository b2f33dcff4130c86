using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Utilizadores.Refeicoes;

namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// The lines of a sales document, with the adding of a meal line (the meal, how many, at
    /// what price, for whom; optionally checking the date, for an existing booking, with the tag
    /// and escalão it was sold at), of a meal given away and of a text line.
    /// </summary>
    public interface ItblDocumentoLinhaList : ItblDocumentoLinhaBaseList, System.Collections.IEnumerable
    {
        void AddRefeicao(IProdutoRefeicao refeicao, double quant, PrecoRefeicao preco, ItblUtilizador ut1, IRefeicaoTag tag, ItblEscalaoRefeicao escalao);

        void AddRefeicao(IProdutoRefeicao refeicao, double quant, PrecoRefeicao preco, ItblUtilizador ut1, bool verificadata, IRefeicaoTag tag, ItblEscalaoRefeicao escalao);

        void AddRefeicao(IProdutoRefeicao refeicao, double quant, PrecoRefeicao preco, ItblUtilizador ut1, bool verificadata, IRefeicao rm, IRefeicaoTag tag, ItblEscalaoRefeicao escalao);

        /// <summary>
        /// Adds a meal given away (an offer line).
        /// </summary>
        void AddRefeicaoOferta(IProdutoRefeicao refeicao, double quant, PrecoRefeicao preco, ItblUtilizador ut1, ItblEscalaoRefeicao escalao);

        /// <summary>
        /// Adds a text-only line.
        /// </summary>
        ItblDocumentoLinha AddTexto(string texto);
    }
}
