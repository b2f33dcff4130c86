/*
 * Decides whether credit and debit notes may be posted to the accounts, posts them into an
 * Integracao entry set, and undoes those postings. Credit notes hand checking and posting to
 * FacturaClienteExtorno. Debit notes do their own work: CanIntegrar validates the party account
 * and each line, then Integrar posts the document total to the party account and a negative entry
 * for each line, so the two sides cancel. Undoing is the same for both kinds: CanDesintegrar
 * returns Ok in every case, and Desintegracao removes the document's account entries and then its
 * stock movements.
 */
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Documentos.Integracoes;

namespace QuabeLor.Business.Documentos.Integracoes
{
    /// <summary>
    /// Credit notes follow the customer invoice reversal rules for checking and posting, with the
    /// origin document passed through unchanged; only undoing is handled here.
    /// </summary>
    class NotaCredito
    {
        internal static IntegracaoResult CanIntegrar(QuabeLor.Business.Documentos.Documento doc, Documento docorigem)
        {
            return FacturaClienteExtorno.CanIntegrar(doc, docorigem);
        }

        internal static IntegracaoResult Integrar(Integracao di, QuabeLor.Business.Documentos.Documento doc, Documento docorigem)
        {
            return FacturaClienteExtorno.Integrar(di, doc, docorigem);
        }

        internal static IntegracaoResult CanDesintegrar(QuabeLor.Business.Documentos.Documento doc)
        {
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Desintegracao(QuabeLor.Business.Documentos.Documento doc)
        {
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);
            doc.Database.PropertiesProvider.Documento_DesintegraStock(doc.DocumentoID);
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult IntegrarApenasContas(Integracao di, QuabeLor.Business.Documentos.Documento doc)
        {
            return FacturaClienteExtorno.IntegrarApenasContas(di, doc);
        }
    }
    /// <summary>
    /// Debit notes post the full total to the party's account and take each line back out of the
    /// sales, VAT or chosen plan accounts.
    /// </summary>
    class NotaDebito
    {
        internal static IntegracaoResult CanIntegrar(QuabeLor.Business.Documentos.Documento doc)
        {
            // With no third party, the document must have a user and its own account with a plan,
            // which Integrar then uses as the party account. With a third party, that party's
            // account is required instead.
            if (doc.Terceiro == null)
            {
                if (doc.Utilizador == null)
                    return IntegracaoResult.TerceiroNull();

                if (doc.Conta == null || doc.Conta.Plano == null)
                    return IntegracaoResult.UtilizadorContaNull();
            }
            else if (doc.Terceiro.Conta == null)
                return IntegracaoResult.TerceiroContaNull();

            // Documents with a vending reference skip every line check below, including the stock
            // check.
            if (doc.refVending > 0)
                return IntegracaoResult.Ok();
            for (int i = 0; i < doc.Linhas.Count; i++)
            {
                DocumentoLinha line = doc.Linhas[i];
                // Desconto is not one of the listed cases, so it reaches the default and is
                // rejected. A document with a discount line passes this check only through the
                // refVending shortcut above.
                switch (line.Tipo)
                {
                    case DocumentoLinhaTipos.Produto:
                        if (line.Produto == null)
                            return IntegracaoResult.Linha_ProdutoNull();
                        IntegracaoResult res = CanIntegrarProduto(line);
                        if (!res.IsOk()) return res;
                        break;
                    case DocumentoLinhaTipos.PlanoContas:
                        if (line.Plano == null)
                            return IntegracaoResult.Linha_PlanoNull();
                        break;
                    case DocumentoLinhaTipos.Texto:
                        break;
                    case DocumentoLinhaTipos.Resultado:
                        break;
                    default:
                        return IntegracaoResult.LinhaTipoDesconhecido();
                }
            }
            return IntegracaoResult.Ok();
        }

        private static IntegracaoResult CanIntegrarProduto(DocumentoLinha line)
        {
            if (line.Tipo == DocumentoLinhaTipos.Produto && line.Produto != null)
            {
                // The stock check uses the line quantity with a null second argument; on failure
                // the product description is returned so the message can name the product.
                if (line.Produto.GetBusiness().CanSellStock(line.Quant, null))
                    return IntegracaoResult.Ok();
                else
                    return IntegracaoResult.StockExcedido(line.Produto.Descricao);
            }

            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Integrar(Integracao di, QuabeLor.Business.Documentos.Documento doc)
        {
            // The total with VAT goes in as a positive amount, and the lines below go in as
            // negatives. Example: one product line of 100 net plus 23 VAT gives +123 here, then
            // -100 on the sales account and -23 on the VAT account.
            if (doc.Terceiro == null || doc.Terceiro.Conta == null)
                di.AddCC(doc.Conta.Plano, doc, doc.Totais.TotalComIva);
            else
                di.AddCC(doc.Terceiro.Conta, doc, doc.Totais.TotalComIva);

            Plano accUtilizador;

            for (int i = 0; i < doc.Linhas.Count; i++)
            {
                DocumentoLinha line = doc.Linhas[i];

                if (line.Tipo == DocumentoLinhaTipos.PlanoContas)
                    di.AddCC(line.Plano, doc, -line.PrecoUnitario);
                else if (line.Tipo == DocumentoLinhaTipos.Produto)
                {
                    // Without a document account, the product's plan profile picks the sales and
                    // VAT accounts; otherwise the product resolves them for that document account.
                    if (doc.Conta == null)
                    {
                        di.AddCC(line.Produto.GetPlanoProfile().Venda, doc, -line.TotalSemIva);
                        di.AddCC(line.Produto.GetPlanoProfile().VendaIva, doc, -line.TotalIva);
                    }
                    else
                    {
                        di.AddCC(line.Produto.GetPlanoVenda(doc.Conta), doc, -line.TotalSemIva);
                        di.AddCC(line.Produto.GetPlanoVendaIva(doc.Conta), doc, -line.TotalIva);
                    }
                }
                else if (line.Tipo == DocumentoLinhaTipos.Desconto)
                {
                    // The discount is taken from the user's account when the document references
                    // one and it resolves, otherwise from the third party's account. With neither
                    // it is posted against a null account.
                    if (doc.refUtilizadorConta > 0 && doc.Utilizador != null && doc.Utilizador.GetConta() != null)
                        accUtilizador = doc.Utilizador.GetConta().Plano;
                    else if (doc.Terceiro != null && doc.Terceiro.Conta != null)
                        accUtilizador = doc.Terceiro.Conta;
                    else
                        accUtilizador = null;

                    di.AddCC(accUtilizador, doc, -line.PrecoUnitario, false);

                    // Each discount line moves the same amount out of the party side and into the
                    // given plan account, or into the financial discounts parameter when the line
                    // has no plan, so the pair nets to zero.
                    if (line.Plano == null)
                        di.AddCC(MioApplication.SIGE.Params.DescontosFinanceiros, doc, line.PrecoUnitario);
                    else
                        di.AddCC(line.Plano, doc, line.PrecoUnitario);
                }

                // Any line type with a withholding tax also posts its retained total to the
                // withholding plan account, on top of what the line itself posted.
                if (line.refRetencaoFonte != 0 && line.RetencaoFonte != null)
                {
                    di.AddCC(line.RetencaoFonte.Plano, doc, line.TotalRetencao);
                }
            }
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult CanDesintegrar(QuabeLor.Business.Documentos.Documento doc)
        {
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Desintegracao(QuabeLor.Business.Documentos.Documento doc)
        {
            // Account entries are removed before stock movements, in the same order as for credit
            // notes.
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);
            doc.Database.PropertiesProvider.Documento_DesintegraStock(doc.DocumentoID);
            return IntegracaoResult.Ok();
        }
    }
}
