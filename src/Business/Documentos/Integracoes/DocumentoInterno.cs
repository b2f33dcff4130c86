/*
 * Posts an internal (non-invoice) sales document to the accounts and to the other modules a sale
 * touches. CanIntegrar checks the configuration, then Integrar walks the lines in order. Product
 * lines get account entries through IntegrarLine, then stock, order, meal-booking, bus and parking
 * updates from IntegrarVenda. Adiantamento, Comentario, Desconto and ValorLinha lines get direct
 * current-account entries. After the lines, a positive total creates a shopping-basket record. A
 * configured sale can also get a self-cancelling pair of current-account entries. Undoing the
 * posting is delegated to IntegrarVenda.
 */
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos.Integracoes
{
    class DocumentoInterno
    {
        internal static IntegracaoResult CanIntegrar(Documentos.Documento doc)
        {
            // The internal-documents account is needed only when the document posts sales, because
            // IntegrarLineNormal credits it. All other checks are left to
            // IntegrarVenda.CanIntegrar.
            if (QuabeLor.Business.MioApplication.SIGE.Params.Contabilidade.ContaDocumentosInternos == null && doc.IntegraVendas) return IntegracaoResult.ErrorMessage("Falta preencher o parametro:Conta de documentos internos.");
            return IntegrarVenda.CanIntegrar(doc);
        }

        internal static IntegracaoResult Integrar(Integracao di, Documentos.Documento doc, bool integraStock)
        {
            // Product lines are charged to the third party's account when there is one, and to the
            // plan of the document's own account otherwise.
            Planos.Plano cont;
            if (doc.Terceiro != null) cont = doc.Terceiro.Conta;
            else cont = doc.Conta.Plano;
            // Each step returns at the first failure, so later lines and the basket and
            // current-account steps that follow the loop are skipped.
            for (int i = 0; i < doc.Linhas.Count; i++)
            {
                Documentos.DocumentoLinha line = doc.Linhas[i];
                // Undefined marks a product line. For it, the steps run in this order: accounting,
                // optional stock movement, order delivery, meal booking, bus, post-paid parking,
                // prepaid parking.
                if (line.Tipo == DocumentoLinhaTipos.Undefined)
                {
                    IntegracaoResult lineRes = IntegrarLine(di, doc, line, cont);
                    if (!lineRes.IsOk()) return lineRes;
                    if (integraStock)
                    {
                        // The stock movement runs only when the caller asks for it with
                        // integraStock. A failed stock result is turned into an IntegracaoResult
                        // carrying the same message.
                        QuabeLor.Result res = IntegrarVenda.IntegrarStock(doc, line, line.Produto, line.Quant, false);
                        if (res.NotOk) return IntegracaoResult.ErrorMessage(res.Message);
                    }
                    IntegrarVenda.IntegrarEncomenda(doc, line, line.Produto, line.Quant);

                    IntegracaoResult resu = IntegrarVenda.IntegarMarcacao(doc, line);
                    if (!resu.IsOk()) return resu;

                    resu = IntegrarVenda.IntegarBus(doc, line);               
                    if (!resu.IsOk()) return resu;

                    resu = IntegrarVenda.IntegarParquePos(doc, line);
                    if (!resu.IsOk()) return resu;

                    resu = IntegrarVenda.IntegarParquePre(doc, line);
                    if (!resu.IsOk()) return resu;
                }
                if (line.Tipo == DocumentoLinhaTipos.Adiantamento)
                {
                    Planos.Plano con;
                    // The user's account wins when the document references one and the user
                    // resolves to an account. Otherwise the third party's account is used. If
                    // neither exists, null is passed to AddCC.
                    if (doc.refUtilizadorConta > 0 && doc.Utilizador != null && doc.Utilizador.GetConta() != null) con = doc.Utilizador.GetConta().Plano;
                    else if (doc.Terceiro != null && doc.Terceiro.Conta != null) con = doc.Terceiro.Conta;
                    else con = null;
                    // An advance credits the chosen account with the unit price and debits
                    // PlanoLinhasValor by the same amount, so a price of 20 gives +20 and -20.
                    di.AddCC(con, doc, line.PrecoUnitario, false);
                    di.AddCC(QuabeLor.Business.MioApplication.SIGE.Params.PlanoLinhasValor, doc, -line.PrecoUnitario);
                }
                else if (line.Tipo == DocumentoLinhaTipos.Comentario)
                {
                    Planos.Plano con;
                    if (doc.refUtilizadorConta > 0 && doc.Utilizador != null && doc.Utilizador.GetConta() != null) con = doc.Utilizador.GetConta().Plano;
                    else if (doc.Terceiro != null && doc.Terceiro.Conta != null) con = doc.Terceiro.Conta;
                    else con = null;
                    // Signs are the reverse of an advance: the chosen account gets -price. The
                    // line's own plan, or DescontosFinanceiros when it has none, gets +price.
                    di.AddCC(con, doc, -line.PrecoUnitario, false);
                    if (line.Plano == null)
                        di.AddCC(QuabeLor.Business.MioApplication.SIGE.Params.DescontosFinanceiros, doc, line.PrecoUnitario);
                    else
                        di.AddCC(line.Plano, doc, line.PrecoUnitario);
                }
                else if (line.Tipo == DocumentoLinhaTipos.Desconto)
                {
                    Planos.Plano con;
                  if (doc.refUtilizadorConta > 0 && doc.Utilizador != null && doc.Utilizador.GetConta() != null) con = doc.Utilizador.GetConta().Plano;
                    else if (doc.Terceiro != null && doc.Terceiro.Conta != null) con = doc.Terceiro.Conta;
                    else con = null;
                    // Same sign pattern as a Comentario line, but the fallback plan when the line
                    // has none is AdiatamentosUtilizadores.
                    di.AddCC(con, doc, -line.PrecoUnitario, false);
                    if (line.Plano == null)
                        di.AddCC(QuabeLor.Business.MioApplication.SIGE.Params.AdiatamentosUtilizadores, doc, line.PrecoUnitario);
                    else
                        di.AddCC(line.Plano, doc, line.PrecoUnitario);
                }
                else if (line.Tipo == DocumentoLinhaTipos.ValorLinha)
                    di.AddCC(line.Plano, doc, -line.PrecoUnitario, false);
            }

            // A basket is recorded only for a positive total. The document's existing basket is
            // reused when present. Either way it is linked to this document's ID and buyer before
            // Insert. The reversal deletes baskets by this same document ID.
            if (doc.Total > 0)
            {
                var cesto = doc.Cesto;
                if (cesto == null) cesto = new QuabeLor.Business.CestoCompras.CestoCompra(Sige3AppBase.Database);

                cesto.refDocumentoInterno = doc.ID;
                cesto.refUtilizadorComprou = doc.refUtilizador;
                cesto.Insert();
            }


            // For sales, when the parameter is on, two entries go on the same current account:
            // +Total with the document description, then -Total labelled as its liquidation. For a
            // total of 50 this gives +50 and -50, netting to zero.
            if (doc.TipoDocumentoTipo == Types.Enums2.TiposDocumento.Venda && QuabeLor.Business.MioApplication.SIGE.Params.Contabilidade.VendaADinheiroNaContaCorrente)
            {
                // The user's account is preferred over the third party's.
                var contaCorrente = doc.Utilizador != null ? doc.Utilizador.Conta.Plano : doc.Terceiro.Conta;

                Planos.PlanoCC cc1 = new Planos.PlanoCC(Sige3AppBase.Database);
                cc1.Valor = doc.Total;
                cc1.Documento = doc;
                cc1.Descricao = doc.Descricao;
                cc1.Plano = contaCorrente;

                Planos.PlanoCC cc2 = new Planos.PlanoCC(Sige3AppBase.Database);
                cc2.Valor = -doc.Total;
                cc2.Documento = doc;
                cc2.Descricao = QuabeLor.Strings.MioResources.Liquidacao_de + " " + doc.Descricao;
                cc2.Plano = contaCorrente;

                cc1.Insert();
                cc2.Insert();
            }
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult CanDesintegrar(Documentos.Documento doc)
        {
            return IntegrarVenda.CanDesintegrar(doc);
        }

        internal static IntegracaoResult Desintegracao(Documentos.Documento doc)
        {
            return IntegrarVenda.Desintegrar(doc);
        }

        internal static IntegracaoResult IntegrarApenasContas(Integracao di, Documentos.Documento doc)
        {
            // The third party's account is passed as the account to charge.
            return IntegrarVenda.IntegrarApenasContas(di, doc, doc.Terceiro.Conta);
        }

        /// <summary>
        /// Posts one product line with no special account type. Nothing is posted unless the
        /// document integrates sales. The account gets +TotalComIva, and the deposits account (for
        /// a caução) or the internal-documents account gets -Total1ComIva.
        /// </summary>
        private static IntegracaoResult IntegrarLineNormal(Integracao di, Documentos.Documento doc, Documentos.DocumentoLinha line, Planos.Plano conta)
        {
            if (doc.IntegraVendas)
            {
                di.AddCC(conta, doc, line.TotalComIva, false);
                if (doc.IsCaucao)
                {
                    di.AddCC(QuabeLor.Business.MioApplication.SIGE.Params.Contabilidade.ContaVendaCaucoes, doc, -line.Total1ComIva);
                }
                else
                    di.AddCC(QuabeLor.Business.MioApplication.SIGE.Params.Contabilidade.ContaDocumentosInternos, doc, -line.Total1ComIva);

                // Cross-entity transfer happens only when all of these hold: the document has a
                // user account, it is not a factura-recibo, the current entity exists and is not
                // the principal one, the line total is non-zero, and entities do not share one
                // database. For TotalComIva 10, the account gets -10, the entity's counterpart
                // plan gets +10, and +10 is queued on the account in the other entity's database.
                if (doc.refUtilizadorConta > 0 && !doc.IsFacturaRecibo && Sige3AppBase.Database.EntidadeActual != null
                            && !Sige3AppBase.Database.EntidadeActual.Principal && line.TotalComIva != 0 && !MioApplication.SIGE.Sistema.Params.MultiEntidadeEmBaseDadosUnica)
                {
                    di.AddCCDescricao(conta, -line.TotalComIva, QuabeLor.Strings.MioResources.Transf + " " + doc.Descricao);
                    di.AddCCDescricao(Planos.Plano.GetByID(Sige3AppBase.Database, Sige3AppBase.Database.EntidadeActual.refPlanoContrapartida), line.TotalComIva, Sige3AppBase.Database.EntidadeActual.Nome + " " + doc.Descricao);
                    doc.AddCCOutraEntidade(conta, line.TotalComIva, Sige3AppBase.Database.EntidadeActual.Nome + " " + doc.Descricao, Sige3AppBase.Database.EntidadeActual.DatabaseName);
                }    
            }

            return IntegracaoResult.Ok();
        }

        private static IntegracaoResult IntegrarLine(Integracao di, Documentos.Documento doc, Documentos.DocumentoLinha line, Planos.Plano conta)
        {
            // Without a document account the line is posted normally. Known account types go to
            // IntegrarVenda's specific handlers, and any other type falls through to the normal
            // posting.
            if (doc.Conta == null) return IntegrarLineNormal(di, doc, line, conta);
            switch (doc.Conta.Tipo)
            {
                case Utilizadores.Contas.ContaTipos.VisitasEstudo:
                    return IntegrarVenda.IntegrarLineVisitasEstudo(di, doc, line, conta);
                case Utilizadores.Contas.ContaTipos.Subsidiada:
                    return IntegrarVenda.IntegrarLineSubsidiada(di, doc, line, conta);
                case Utilizadores.Contas.ContaTipos.Livro:
                    return IntegrarVenda.IntegrarLineLivro(di, doc, line, conta);
                case Utilizadores.Contas.ContaTipos.ArtigosApoio:
                    return IntegrarVenda.IntegrarLineArtigoApoio(di, doc, line, conta);
                case Utilizadores.Contas.ContaTipos.AutoConsumo:
                    return IntegrarVenda.IntegrarLineAutoConsumo(di, doc, line, conta);
                case Utilizadores.Contas.ContaTipos.Suplementos:
                    return IntegrarVenda.IntegrarLineSuplementos(di, doc, line, conta);
            }
            return IntegrarLineNormal(di, doc, line, conta);
        }
    }
}
