/*
 * List of EntregaIncremental headers, plus two checks used when a document is reversed against the
 * document it came from. Both gather the headers for the origin's DocumentoID and net quantities
 * per product in an EntregaProdutoQtdList. CanExtornar tells whether the new document's lines fit
 * within what the details still hold. Anular walks the details and annuls up to the line
 * quantities. A null origin passes both at once.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.EntregaIncrementalDetalhes;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Types.Enums;


namespace QuabeLor.Business.EntregaIncrementals
{
    public class EntregaIncrementalList : tblEntregaIncrementalList<EntregaIncremental>
    {
        public EntregaIncrementalList(Sige3Database db)
            : base(db)
        {
        }
        protected override EntregaIncremental CreateItem(Sige3Database database)
        {
            return new EntregaIncremental(database);
        }
        public static EntregaIncrementalList GetAll()
        {
            EntregaIncrementalList p = new EntregaIncrementalList(Sige3AppBase.Database);
            p.SelectAll();
            return p;
        }

        internal static IntegracaoResult CanExtornar(Documento d, Documento dorigem)
        {
            if (dorigem == null)
                return IntegracaoResult.Ok();

            EntregaIncrementalList eintlist = new EntregaIncrementalList(Sige3AppBase.Database);
            eintlist.SelectByrefDocumento(dorigem.DocumentoID);

            if (eintlist.Count == 0) return IntegracaoResult.Ok();

            EntregaProdutoQtdList lisAux = new EntregaProdutoQtdList();

            foreach (EntregaIncremental entr in eintlist)
            {
                if (entr.Detalhes.Count == 0) continue;

                for (int d2 = 0; d2 < entr.Detalhes.Count; d2++)
                {
                    // Encomenda rows add and Entrega rows, stored negative as GetSaldo expects,
                    // subtract, so each total is what is still held: 5 ordered and 3 delivered
                    // gives 2.
                    EntregaProdutoQtd entregaProdutoQtd = lisAux.GetByProduto(entr.Detalhes[d2].refProduto);
                    entregaProdutoQtd.Qtd += entr.Detalhes[d2].Quantidade;
                }
            }

            int index = -1;
            for (int f = 0; f < d.Linhas.Count; f++)
            {
                index = lisAux.IndexOfProduto(d.Linhas[f].refProduto);
                // Products that do not appear in the origin's details are not checked.
                if (index < 0) continue;

                // Line quantities are truncated to int. A line of 3 against a held 2 leaves -1,
                // and the reversal is refused.
                lisAux[index].Qtd -= (int)d.Linhas[f].Quant;

                if (lisAux[index].Qtd < 0) return IntegracaoResult.NaoPodeAnularSenha();
            }

            return IntegracaoResult.Ok();
        }

        internal static bool Anular(Documento doc,Documento dorigem)
        {
            if (dorigem == null)
                return true;

            EntregaIncrementalList eintlist = new  EntregaIncrementalList(Sige3AppBase.Database);
            eintlist.SelectByrefDocumento(dorigem.DocumentoID);

            EntregaProdutoQtdList lisAux = new EntregaProdutoQtdList();

            foreach (DocumentoLinha lin in doc.Linhas)
            {
                EntregaProdutoQtd entregaProdutoQtd = lisAux.GetByProduto(lin.refProduto);
                entregaProdutoQtd.Qtd += (int)lin.Quant;
            }

            int index = -1;
            int aux = 0;
            foreach (EntregaIncremental entr in eintlist)
            {

                foreach (EntregaIncrementalDetalhe detail in entr.Detalhes)
                {
                    index = lisAux.IndexOfProduto(detail.refProduto);
                    if (index < 0) continue;

                    // Each detail is cut to what remains to undo. A line of 3 against details of 2
                    // and 4 sets them to 2 and 1, and any later detail for that product is set to
                    // 0 and still annulled.
                    aux = lisAux[index].Qtd;
                    if (detail.Quantidade < aux) aux = detail.Quantidade;
                    detail.Quantidade = aux;
                    // Stops at the first failed Anular, and details annulled before it stay
                    // annulled.
                    if (!detail.Anular()) return false;

                    lisAux[index].Qtd -= aux;
                }
            }

            return true;
        }
    }
}
