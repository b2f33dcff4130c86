using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// Line-list logic shared by the applications: adding the line of a bus pass or ticket. The
    /// application's subclass makes new lines.
    /// </summary>
    public abstract class DocumentoLinhaListBusinessBase : DocumentoLinhaListBaseBusinessBase
    {
        protected ItblDocumentoLinhaList _parent;

        protected DocumentoLinhaListBusinessBase(ItblDocumentoLinhaList parent)
        {
            _parent = parent;
        }

        public abstract ItblDocumentoLinha NewDocumentoLinha();

        /// <summary>
        /// Adds a line for the bus pass (for its period) or ticket, in the bus item's zone, at
        /// the given price, booked for the user.
        /// </summary>
        public DocumentoLinha AddBus(IProdutoBus bus, double quant, PrecoBus preco, ItblUtilizador ut)
        {
            DocumentoLinhaList lista = (DocumentoLinhaList)_parent;
            DocumentoLinha linha = (DocumentoLinha)NewDocumentoLinha();
            linha.Tipo = DocumentoLinhaTipos.Produto;
            BusPeriodoPasse periodoPasse = bus.PeriodoPasse as BusPeriodoPasse;
            if (periodoPasse != null)
            {
                linha.Produto = periodoPasse.Produto;
                linha.refBusPasse = periodoPasse.refProduto;
                linha.refBusPeriodo = periodoPasse.refBusPeriodo;
            }
            else
                linha.Produto = bus.Passe as QuabeLor.Business.Produtos.Produto;
            if (bus.Zona != null)
                linha.refBusZona = bus.Zona.ID;
            linha.ProdutoFill(preco == null ? null : preco.Preco);
            linha.Quant = quant;
            Utilizador u = ut as Utilizador;
            if (u != null)
                linha.Marcacao.Utilizador = u;
            lista.Add(linha);
            return linha;
        }
    }
}
