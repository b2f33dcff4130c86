/*
 * Validates and applies a client delivery note. CanIntegrar checks the third party and then each
 * line's product, VAT setup, stock and automatic meal-booking data, and returns the first failing
 * IntegracaoResult. Integrar records a stock exit for each product line and books meals for each
 * working day of the line's booking. Integrar does not repeat CanIntegrar's checks. Undoing a
 * document is handed to the database properties provider by document id.
 */
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Documentos;
using QuabeLor.BusinessLayer.IOs;
using QuabeLor.Business.Config;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Produtos.Refeicoes;

namespace QuabeLor.Business.Documentos.Integracoes
{
    class GuiaRemessaCliente
    {
        internal static IntegracaoResult CanIntegrar(Documento doc)
        {
            // A document without a third party fails before any line is inspected.
            if(doc.Terceiro == null)
                return IntegracaoResult.TerceiroNull();

            IntegracaoResult res;
            // Lines are checked in order and the first failing check is returned, so problems on
            // later lines are not reported.
            for (int i = 0; i < doc.Linhas.Count; i++)
            {
                var line = doc.Linhas[i];
                switch (line.Tipo)
                {
                    case DocumentoLinhaTipos.Artigo:

                        if (line.Produto == null)
                            return IntegracaoResult.Linha_ProdutoNull();

                        // && binds tighter than ||, so this fails when the product has no VAT at
                        // all, or when its VAT type is not exempt and the school has
                        // VerificaIsento set.
                        if (line.Produto.Iva == null || line.Produto.Iva.CodigoTipo != QuabeLor.Business.Taxes.IVA.IvaTipoCodigoTipos.Isenta && Escola.Get(null).VerificaIsento)
                            return IntegracaoResult.ProdutoComIvaMalConfigurado();

                        res = CanIntegarProduto(line);
                        if (!res.IsOk()) return res;

                        res = CanIntegarMarcacao(doc, line);
                        if (!res.IsOk()) return res;

                        break;
                    // Tithe lines need no validation.
                    case DocumentoLinhaTipos.Dizima:
                        break;
                    // Formula lines are rejected outright for this document type.
                    case DocumentoLinhaTipos.FormulaDizima:
                    case DocumentoLinhaTipos.FormulaQuantidade:
                        return IntegracaoResult.LinhaTipoInconsistente();
                    default:
                        return IntegracaoResult.LinhaTipoDesconhecido();
                }
            }
            return IntegracaoResult.Ok();
        }

        private static IntegracaoResult CanIntegarProduto(DocumentoLinha line)
        {
            //Valida que existe stock pedido
            if (line.Tipo == DocumentoLinhaTipos.Artigo && line.Produto != null)
            {
                // Stock is checked against the line quantity, and on failure the product
                // description is carried in the result.
                if (line.Produto.GetBusiness().CanSellStock(line.Quant, null))
                    return IntegracaoResult.Ok();
                else
                    return IntegracaoResult.StockExcedido(line.Produto.Descricao);
            }
            else
                return IntegracaoResult.Ok(); //Validacoes já realizadas
        }

        private static IntegracaoResult CanIntegarMarcacao(Documento doc, DocumentoLinha line)
        {
            if (line.Marcacao == null)
                return IntegracaoResult.Ok();

            if (!line.Marcacao.MarcacaoAutomatica)
                return IntegracaoResult.Ok();

            // For units other than "UnicaDiaria", the quantity must equal the number of working
            // days. For example, 5 days needs quantity 5.
            if (line.Unidade!= "UnicaDiaria")
            {
                if (line.Marcacao.DiasUteis.Count != line.Quant)
                    return IntegracaoResult.Linha_MarcacaoQuantidadeErrada();
            }

            if (line.Marcacao.Periodo == null)
                return IntegracaoResult.Linha_MarcacaoPeriodoNull();

            if (line.Marcacao.Utilizador == null)
                return IntegracaoResult.Linha_MarcacaoUtilizadorNull();

            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Integrar(Documento doc)
        {
            for (int i = 0; i < doc.Linhas.Count; i++)
            {
                var line = doc.Linhas[i];

                //STOCK
                if (line.Produto != null)
                    line.Produto.AddIO(doc, line, ProdutoIOTipo.Saida);

                //MARCACAO
                var r = IntegarMarcacao(doc, line);
                if (!r.IsOk()) return r;
            }

            return IntegracaoResult.Ok();
        }

        private static IntegracaoResult IntegarMarcacao(Documento doc, DocumentoLinha line)
        {
            if (line.Marcacao == null) return IntegracaoResult.Ok();

            if (!line.Marcacao.MarcacaoAutomatica) return IntegracaoResult.Ok();
            var range = 0;
            // A "UnicaDiaria" line books an amount of 1 per day, whatever its quantity.
            if (line.Unidade == "UnicaDiaria")
            {
                range = 1;
            }
            else
                range = (int)line.Quant / line.Marcacao.DiasUteis.Count;

            // One booking is added for each working day with the computed amount, tagged as coming
            // from a delivery note.
            for (int i = 0; i < line.Marcacao.DiasUteis.Count; i++)
                Produtos.Refeicoes.Refeicao.AddMarcacao(line, line.Marcacao.DiasUteis[i], range, QuabeLor.Business.Refeicoes.RefeicaoOrigem.GuiaRemessa);

            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult CanDesintegrar(Documento doc)
        {
            // Nothing here blocks undoing.
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Desintegracao(Documento doc)
        {
            // The reversal is done entirely by the provider, using the document id.
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);
            return IntegracaoResult.Ok();
        }
    }
}
