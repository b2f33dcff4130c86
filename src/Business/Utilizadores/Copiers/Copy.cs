/*
 * Holds the count of copies of one size and type within a session, reading product and price
 * through the parent Copier's Hard and Conta. The price fetched at creation feeds the running
 * totals used by GetCreditos. DocumentoAddLinha fetches the price again with the document's user
 * class when the line is written.
 */
using QuabeLor.Business.Produtos;
using QuabeLor.Types.Enums2;
using static QuabeLor.Business.Documentos.Documento;

namespace QuabeLor.Business.Utilizadores.Copiers
{
    internal class Copy
    {
        Copier parent;
        TamanhosCopia tamanho;
        TiposCopia tipo;
        int quant;
        PrecoProduto preco;

        public Copy( Copier parent, TamanhosCopia tamanho, TiposCopia tipo)
        {
            this.parent = parent;
            this.tamanho = tamanho;
            this.tipo = tipo;
            // Starts at zero; Copys.NewCopy increments right after creating it, so a Copy added by
            // NewCopy holds at least one.
            quant = 0;
            preco = parent.Hard.GetProduto(tamanho, tipo).GetPrecoProduto(parent.Conta, null, 0);
        }
        public TamanhosCopia Tamanho { get => tamanho; }

        public TiposCopia Tipo { get => tipo;}

        public int Quant { get => quant; }

        public PrecoProduto Total => preco.MultiplicadoPor(quant);

        public void IncQuant()
        {
            quant++;
        }

        public void DocumentoAddLinha(QuabeLor.Business.Documentos.Documento doc)
        {
            var prod = parent.Hard.GetProduto(tamanho, tipo);
            doc.Linhas.AddNormal(prod, quant, prod.GetPrecoProduto(parent.Conta, null, doc.refUtilizadorClasse));
        }
    }
}
