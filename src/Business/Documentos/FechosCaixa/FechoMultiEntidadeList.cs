/*
 * Summarises FechoCaixa movements by Entidade and by payment mode. AddFecho finds or creates the
 * FechoMultiEntidade for an entity, then walks the ContaCorrente entries of the FechoCaixa.
 * Sales-type documents go to Vendas, EntradaValor types go to Carregamentos, and other types are
 * skipped. A document contributes the ValorEntregue of each payment under its ModoAsString. If it
 * has no payments and refUtilizadorConta is set, it contributes its Total under the Cartao label.
 * The Total properties add these summaries per entity and across all entities.
 */
using System.Collections.Generic;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Entidades;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;

namespace QuabeLor.Business.Documentos.FechosCaixa
{
    public class FechoMultiEntidadeList : List<FechoMultiEntidade>
    {
        /// <summary>
        /// Sum of each entity's Total, which covers both Vendas and Carregamentos.
        /// </summary>
        public decimal Total
        {
            get
            {
                decimal resultado = 0;
                foreach (FechoMultiEntidade fecho in this)
                {
                    resultado += fecho.Total;
                }
                return resultado;
            }
        }

        public void AddFecho(FechoCaixa _fc, Entidade entidade)
        {
            // Matching is by Entidade.ID, so entidade must be non-null. Repeated calls for the
            // same entity add into the same summary.
            FechoMultiEntidade fme = IndexOfEntidade(entidade);
            if (fme == null)
            {
                fme = new FechoMultiEntidade();
                fme.Entidade = entidade;
                fme.Vendas = new List<ResumoPagamentoEntidade>();
                fme.Carregamentos = new List<ResumoPagamentoEntidade>();
                Add(fme);
            }

            DocumentoPagamentoList pagamentosPorFechar = new DocumentoPagamentoList(Sige3AppBase.Database);
            foreach (var planoCC in _fc.ContaCorrente)
            {
                // Entries without a Documento are skipped.
                if (planoCC.Documento != null)
                {
                    List<ResumoPagamentoEntidade> movimentos = null;

                    switch (planoCC.Documento.TipoDocumentoTipo)
                    {
                        // Annulment types are added with whatever sign their amounts carry;
                        // nothing here negates them.
                        case TiposDocumento.Venda:
                        case TiposDocumento.AnulacaoVenda:
                        case TiposDocumento.VendaConsumoInterno:
                        case TiposDocumento.AnulacaoVendaConsumoInterno:
                        case TiposDocumento.VendaAReformar:
                        case TiposDocumento.VendaAReformarFecho:
                            movimentos = fme.Vendas;
                            break;

                        case TiposDocumento.EntradaValor:
                        case TiposDocumento.AnulacaoEntradaValor:
                            movimentos = fme.Carregamentos;
                            break;
                    }

                    if (movimentos != null)
                    {
                        // Payments win. When a document has any, its Total and refUtilizadorConta
                        // are not used. A document with neither adds nothing.
                        if (planoCC.Documento.Pagamentos.Count > 0)
                            AddToMovimentos(planoCC.Documento.Pagamentos, movimentos);
                        else if (planoCC.Documento.refUtilizadorConta > 0)
                            AddToCartao(planoCC.Documento.Total, movimentos);
                    }
                }
            }
        }

        private void AddToMovimentos(DocumentoPagamentoList pagamentos, List<ResumoPagamentoEntidade> lista)
        {
            for(int a = 0; a < pagamentos.Count; a++)
            {
                AddGeral(pagamentos[a].ModoAsString, pagamentos[a].ValorEntregue, lista);
            }
        }

        /// <summary>
        /// Adds p to the first row whose ModoPagamento is equal by string comparison, or appends a
        /// new row. Example: mode A 5 and then mode A 3 give one row of 8.
        /// </summary>
        private void AddGeral(string modo, decimal p, List<ResumoPagamentoEntidade> lista)
        {
            for (int a = 0; a < lista.Count; a++)
            {
                if (lista[a].ModoPagamento == modo)
                {
                    lista[a].Total += p;
                    return;
                }
            }

            ResumoPagamentoEntidade novo = new ResumoPagamentoEntidade();
            novo.ModoPagamento = modo;
            novo.Total = p;
            lista.Add(novo);
        }

        private void AddToCartao(decimal p, List<ResumoPagamentoEntidade> lista)
        {
            // If a payment mode string equals the Cartao resource text, card amounts and those
            // payments merge into one row.
            AddGeral(MioResources.Cartao, p, lista);
        }

        private FechoMultiEntidade IndexOfEntidade(Entidade entidade)
        {
            for (int a = 0; a < Count; a++)
            {
                // Returns the first summary whose entity has the same ID, or null.
                if (this[a].Entidade.ID == entidade.ID) return this[a];
            }
            return null;
        }
    }

    /// <summary>
    /// One entity's totals. Total needs both lists to be non-null, which AddFecho ensures for the
    /// summaries it creates.
    /// </summary>
    public class FechoMultiEntidade
    {
        public Entidade Entidade { get; set; }
        public List<ResumoPagamentoEntidade> Vendas { get; set; }
        public List<ResumoPagamentoEntidade> Carregamentos { get; set; }

        public decimal Total 
        { 
            get
            {
                decimal resultado = 0;
                foreach (ResumoPagamentoEntidade rpe in Vendas)
                {
                    resultado += rpe.Total;
                }
                foreach (ResumoPagamentoEntidade rpe in Carregamentos)
                {
                    resultado += rpe.Total;
                }
                return resultado;
            }
        }
    }

    /// <summary>
    /// One row per payment mode, holding the amount accumulated for that mode.
    /// </summary>
    public class ResumoPagamentoEntidade
    {
        public string ModoPagamento { get; set; }
        public decimal Total { get; set; }
    }
}
