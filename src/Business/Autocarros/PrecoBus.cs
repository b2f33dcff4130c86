using QuabeLor.Business.Documentos;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Autocarros
{
    /// <summary>
    /// The price of a bus pass or ticket: the pass product's price for the buyer, with its two
    /// parts (normal and subsidised) as a product price has.
    /// </summary>
    public class PrecoBus : IPreco
    {
        private readonly PrecoProduto _preco;

        public PrecoBus(PrecoProduto preco)
        {
            _preco = preco ?? PrecoProduto.Zero();
        }

        public PrecoProduto Preco
        {
            get { return _preco; }
        }

        public override decimal Total { get { return _preco.Total; } }
        public override decimal TotalComIVa { get { return _preco.TotalComIVa; } }
        public override decimal Total1ComIva { get { return _preco.Total1ComIva; } }
        public override decimal Total2ComIva { get { return _preco.Total2ComIva; } }

        public override void FillDocumentoLinha(DocumentoLinha linha)
        {
            _preco.FillDocumentoLinha(linha);
        }
    }
}
