/*
 * Reverses (estorno) an internal document, given the reversal document and usually the document it
 * cancels. Integrar first decides whether stock should come back, using a database property of the
 * origin. It then walks the lines. Product lines post entries mirroring the forward posting with
 * opposite signs, return stock, and undo the order, meal, bus and parking effects. After the
 * lines, it deletes the baskets linked to the origin and cancels the origin's senhas and
 * incremental deliveries. Desintegracao undoes a posting through two database calls. Most checks
 * and several line steps are delegated to FacturaClienteExtorno.
 */
using System;
using QuabeLor.Sige3.Business;
using QuabeLor.BusinessLayer.IOs;

namespace QuabeLor.Business.Documentos.Integracoes
{
    class DocumentoInternoEstorno
    {
        internal static IntegracaoResult CanIntegrar(Documentos.Documento doc, Documentos.Documento docorigem)
        {
            // Unlike the forward check, the internal-documents account is required here whether or
            // not the document integrates sales.
            if (QuabeLor.Business.MioApplication.SIGE.Params.Contabilidade.ContaDocumentosInternos == null) return IntegracaoResult.ErrorMessage("Falta preencher o parametro:Conta de documentos internos.");
            return FacturaClienteExtorno.CanIntegrar(doc, docorigem);
        }



        private static IntegracaoResult CanIntegarMarcacao(Documentos.Documento doc, Documentos.DocumentoLinha line, Documentos.Documento docOrigem)
        {
            return FacturaClienteExtorno.CanIntegarMarcacao(doc, line, docOrigem);
        }






        /// <summary>
        /// The caller must pass the reversal document. docorigem may be null, in which case stock
        /// always returns and origin-based steps are skipped.
        /// </summary>
        internal static IntegracaoResult Integrar(Integracao di, Documentos.Documento doc, Documentos.Documento docorigem)
        {
            bool integra = false;
            if (docorigem == null) integra = true;
            else
            {              
                // The property decides stock reintegration. DBNull or a value of 0 or less means
                // no stock movement, and any positive value means stock is returned.
                var _stk = Sige3AppBase.Database.PropertiesProvider.IntegraStockDevolucao(docorigem == null ? 0 : docorigem.ID);
                if (_stk == System.DBNull.Value)
                    integra = false;
                else if (Convert.ToInt64(_stk) > 0)
                    integra = true;
                else
                    integra = false;
            }

            // When the origin did not post sales, the reversal does not either, so
            // IntegrarLineNormal adds no entries.
            if (docorigem != null && !docorigem.IntegraVendas)
                doc.IntegraVendas = false;


            for (int i = 0; i < doc.Linhas.Count; i++)
            {
                Documentos.DocumentoLinha line = doc.Linhas[i];
                switch (line.Tipo)
                {
                    case DocumentoLinhaTipos.Undefined:
                        IntegracaoResult _intEstNor;
                        // The account to reverse is the document account's plan, else the third
                        // party's account, else the cash account (Caixa).
                        if (doc.Conta!=null)
                            _intEstNor = IntegrarLine(di, doc, line, doc.Conta.Plano);
                        else
                            _intEstNor = IntegrarLine(di, doc, line, doc.Terceiro != null ? doc.Terceiro.Conta : QuabeLor.Business.MioApplication.SIGE.Params.Caixa);
                        if (integra)
                            IntegrarStock(doc, line, line.Produto, line.Quant);                           
                        // The meal-booking reversal and order reversal run whether or not stock
                        // was returned.
                        _intEstNor = FacturaClienteExtorno.IntegarMarcacao(doc, line, docorigem);
                        FacturaClienteExtorno.IntegrarEncomenda(doc, line, line.Produto, line.Quant);
                        if (!_intEstNor.IsOk()) return _intEstNor;
                        // Bus and parking reversals act on the origin's lines matched to this
                        // line. With no origin they are skipped, and the previous result is
                        // checked again.
                        if (docorigem != null)
                            _intEstNor = FacturaClienteExtorno.IntegarBus(docorigem.getLineByNewBus(line));
                        if (!_intEstNor.IsOk()) return _intEstNor;
                        if (docorigem != null)
                            _intEstNor = FacturaClienteExtorno.IntegarParquePos(docorigem.getLineByNewParque(line));
                        if (!_intEstNor.IsOk()) return _intEstNor;
                        if (docorigem != null)
                            _intEstNor = FacturaClienteExtorno.IntegarParquePre(docorigem.getLineByNewParque(line));
                        if (!_intEstNor.IsOk()) return _intEstNor;
                        break;
                    default:
                            // Non-product lines other than ValorLinha are reversed by
                            // FacturaClienteExtorno against the document account's plan.
                            // ValorLinha lines post nothing.
                            if(!(line.Tipo==DocumentoLinhaTipos.ValorLinha))
                            FacturaClienteExtorno.IntegrarLine(di, doc, line, doc.Conta.Plano);
                        break;
                } //case
            } //for


            //		INTEGRAR_LIGAÇÕES
            //		INTEGRAR_LIGAÇÕES
            //		INTEGRAR_LIGAÇÕES
            // Integração a partir do original
            if (docorigem != null)
            {
                // Removes the shopping baskets that the forward posting created for the origin
                // document.
                QuabeLor.Business.CestoCompras.CestoCompraList cptes = new QuabeLor.Business.CestoCompras.CestoCompraList(Sige3AppBase.Database);
                cptes.SelectByrefDocumentoInterno(docorigem.ID);
                cptes.ForEach(e => e.Delete());
            }
            // Failure to cancel the origin's senhas aborts with NaoPodeAnularSenha.
            if (!Senhas.SenhaList.Anular(docorigem))
                return IntegracaoResult.NaoPodeAnularSenha();

            // A failed incremental-delivery cancellation also reports NaoPodeAnularSenha.
            if (EntregaIncrementals.EntregaIncrementalList.Anular(doc, docorigem))
                return IntegracaoResult.Ok();
            else
                return IntegracaoResult.NaoPodeAnularSenha();
        }

        /// <summary>
        /// Composite products recurse into their components with quantities multiplied down the
        /// tree. Returning 3 of a product holding 2 of a component returns 6 of that component.
        /// Only leaf products get a Devolucao stock movement.
        /// </summary>
        private static void IntegrarStock(Documentos.Documento doc, Documentos.DocumentoLinha line, QuabeLor.Business.Produtos.Produto prod, double quant)
        {
            if (prod.IsComposto)
            {
                for (int i = 0; i < prod.Componentes.Count; i++)
                    IntegrarStock(doc, line, prod.Componentes[i].Componente, quant * prod.Componentes[i].Quant);
            }
            else
                prod.AddIO(doc, line, ProdutoIOTipo.Devolucao, quant);
        }

        /// <summary>
        /// Maps the outcome of the bus pending-sale cancellation to Ok or ExtornoNull.
        /// </summary>
        private static IntegracaoResult IntegarBus(Documentos.DocumentoLinha line)
        {
            if (QuabeLor.Business.Pendentes.Vendas.VendaPendenteBUSList.AddCancel(line))
                return IntegracaoResult.Ok();
            else
                return IntegracaoResult.ExtornoNull();
        }

        /// <summary>
        /// Only lines tied to an order are touched. A delivery row with negated, int-truncated
        /// quantity reverses the delivered amount: a quantity of 2.5 gives -2.
        /// </summary>
        private static void IntegrarEncomenda(Documentos.Documento doc, Documentos.DocumentoLinha line, QuabeLor.Business.Produtos.Produto produto, double p)
        {
            if (line.refEncomendaOrder == 0) return;
            var deliver = new QuabeLor.Sige3.Data.tblEncomendaDeliver(doc.Database);
            deliver.refEncomendaOrder = line.refEncomendaOrder;
            deliver.Quant = -(int)line.Quant;
            deliver.refDocumentoLinha = line.ID;
            deliver.refUtilizador = doc.refUtilizador;
            deliver.Insert();
        }

        /// <summary>
        /// Same dispatch as the forward posting, but to this class's reversing handlers. A missing
        /// document account or an unlisted type uses the normal reversal.
        /// </summary>
        private static IntegracaoResult IntegrarLine(Integracao di, Documentos.Documento doc, Documentos.DocumentoLinha line, Planos.Plano conta)
        {
            if (doc.Conta == null) return IntegrarLineNormal(di, doc, line, conta);
            switch (doc.Conta.Tipo)
            {
                case Utilizadores.Contas.ContaTipos.VisitasEstudo:
                    return IntegrarLineVisitasEstudo(di, doc, line, conta);
                case Utilizadores.Contas.ContaTipos.AutoConsumo:
                    return IntegrarLineAutoConsumo(di, doc, line, conta);
                case Utilizadores.Contas.ContaTipos.Subsidiada:
                    return IntegrarLineSubsidiada(di, doc, line, conta);
                case Utilizadores.Contas.ContaTipos.Livro:
                    return IntegrarLineLivros(di, doc, line, conta);
                case Utilizadores.Contas.ContaTipos.ArtigosApoio:
                    return IntegrarLineArtigoApoio(di, doc, line, conta);
                case Utilizadores.Contas.ContaTipos.Suplementos:
                    return IntegrarLineSuplementos(di, doc, line, conta);
            }
            return IntegrarLineNormal(di, doc, line, conta);
        }

        /// <summary>
        /// When the product's study visit is inactive, the line is reversed normally. Otherwise the
        /// Total2 portion is reversed on the document account with positive sales and VAT entries.
        /// The Total1 portion, if positive, is reversed the same way on the user's Normal account.
        /// </summary>
        private static IntegracaoResult IntegrarLineVisitasEstudo(Integracao di, Documentos.Documento doc, Documentos.DocumentoLinha line, Planos.Plano conta)
        {
            if (!line.Produto.VisitaEstudo.Active)
                return IntegrarLineNormal(di, doc, line, conta);
            var conAltera = doc.Conta;
            di.AddCC(conAltera.Plano, doc, -line.Total2ComIva);
            di.AddCC(line.Produto.GetPlanoVendaDev(conAltera), doc, line.Total2SemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(conAltera), doc, line.Total2Iva);
            if (line.Total1ComIva > 0)
            {
                var conUtil = doc.Utilizador.GetConta(Utilizadores.Contas.ContaTipos.Normal);
                di.AddCC(conUtil.Plano, doc, -line.Total1ComIva);
                di.AddCC(line.Produto.GetPlanoVendaDev(conUtil), doc, line.Total1SemIva);
                di.AddCC(line.Produto.GetPlanoVendaIva(conUtil), doc, line.Total1Iva);
            }
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// The account gets -TotalComIva and the auto-consumption plan +TotalSemIva. No VAT entry
        /// is made.
        /// </summary>
        private static IntegracaoResult IntegrarLineAutoConsumo(Integracao di, Documentos.Documento doc, Documentos.DocumentoLinha line, Planos.Plano conta)
        {
            di.AddCC(conta, doc, -line.TotalComIva);
            di.AddCC(QuabeLor.Business.MioApplication.SIGE.Params.AutoConsumo, doc, line.TotalSemIva);
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Mirror of the forward normal posting. For Total1ComIva 12, the account gets -12 and the
        /// deposits or internal-documents account +12.
        /// </summary>
        private static IntegracaoResult IntegrarLineNormal(Integracao di, Documentos.Documento doc, Documentos.DocumentoLinha line, Planos.Plano conta)
        {
            if (doc.IntegraVendas)
            {
                di.AddCC(conta, doc, -line.Total1ComIva);
                if (doc.IsCaucao)
                {
                    di.AddCC(QuabeLor.Business.MioApplication.SIGE.Params.Contabilidade.ContaVendaCaucoes, doc, line.Total1ComIva);
                }
                else
                    di.AddCC(QuabeLor.Business.MioApplication.SIGE.Params.Contabilidade.ContaDocumentosInternos, doc, line.Total1ComIva);

                // Same conditions as the forward cross-entity transfer, with signs reversed. For
                // TotalComIva 10, the account gets +10, the counterpart plan -10, and -10 is
                // queued for the other entity.
                if (doc.refUtilizadorConta > 0 && !doc.IsFacturaRecibo && Sige3AppBase.Database.EntidadeActual != null
                                && !Sige3AppBase.Database.EntidadeActual.Principal && line.TotalComIva != 0 && !MioApplication.SIGE.Sistema.Params.MultiEntidadeEmBaseDadosUnica)
                {
                    di.AddCCDescricao(conta, line.TotalComIva, Sige3AppBase.Database.EntidadeActual.Nome + " " + doc.Descricao);
                    di.AddCCDescricao(Planos.Plano.GetByID(Sige3AppBase.Database, Sige3AppBase.Database.EntidadeActual.refPlanoContrapartida), -line.TotalComIva, Sige3AppBase.Database.EntidadeActual.Nome + " " + doc.Descricao);
                    doc.AddCCOutraEntidade(conta, -line.TotalComIva, Sige3AppBase.Database.EntidadeActual.Nome + " " + doc.Descricao, Sige3AppBase.Database.EntidadeActual.DatabaseName);
                  }      
            }
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// The Total1 part, when positive, is reversed normally on the user's Normal account, and
        /// that result is not checked. The Total2 part is reversed on the given account and the
        /// product's sales and VAT plans for the document account.
        /// </summary>
        private static IntegracaoResult IntegrarLineSubsidiada(Integracao di, Documentos.Documento doc, Documentos.DocumentoLinha line, Planos.Plano conta)
        {
            if (line.Total1ComIva > 0)
                IntegrarLineNormal(di, doc, line, doc.Utilizador.GetConta(Utilizadores.Contas.ContaTipos.Normal).Plano);
            di.AddCC(conta, doc, -line.Total2ComIva);
            di.AddCC(line.Produto.GetPlanoVendaDev(doc.Conta), doc, line.Total2SemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(doc.Conta), doc, line.Total2Iva);
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Like the study-visit case, except the Total1 portion on the user's Normal account is
        /// always posted, even when zero.
        /// </summary>
        private static IntegracaoResult IntegrarLineLivros(Integracao di, Documentos.Documento doc, Documentos.DocumentoLinha line, Planos.Plano conta)
        {
            if (!line.Produto.Livro.Active)
                return IntegrarLineNormal(di, doc, line, conta);
            var conAltera = doc.Conta;
            var conUtil = doc.Utilizador.GetConta(Utilizadores.Contas.ContaTipos.Normal);
            di.AddCC(conAltera.Plano, doc, -line.Total2ComIva);
            di.AddCC(line.Produto.GetPlanoVendaDev(conAltera), doc, line.Total2SemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(conAltera), doc, line.Total2Iva);
            di.AddCC(conUtil.Plano, doc, -line.Total1ComIva);
            di.AddCC(line.Produto.GetPlanoVendaDev(conUtil), doc, line.Total1SemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(conUtil), doc, line.Total1Iva);
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Reverses the whole line on the product's plans for the document account, then records
        /// the support-article movement.
        /// </summary>
        private static IntegracaoResult IntegrarLineArtigoApoio(Integracao di, Documentos.Documento doc, Documentos.DocumentoLinha line, Planos.Plano conta)
        {
            di.AddCC(conta, doc, -line.TotalComIva);
            di.AddCC(line.Produto.GetPlanoVendaDev(doc.Conta), doc, line.TotalSemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(doc.Conta), doc, line.TotalIva);
            IntegrarArtigoApoioIO(doc, line);
            return IntegracaoResult.Ok();
        }

        private static IntegracaoResult IntegrarLineSuplementos(Integracao di, Documentos.Documento doc, Documentos.DocumentoLinha line, Planos.Plano conta)
        {
            di.AddCC(conta, doc, -line.TotalComIva);
            di.AddCC(line.Produto.GetPlanoVendaDev(doc.Conta), doc, line.TotalSemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(doc.Conta), doc, line.TotalIva);
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// The movement is written only for an ArtigosApoio document account, a line with a product
        /// and a non-zero quantity.
        /// </summary>
        private static void IntegrarArtigoApoioIO(Documentos.Documento doc, Documentos.DocumentoLinha line)
        {
            if (doc == null) return;
            if (doc.Conta == null) return;
            if (doc.Conta.Tipo != Utilizadores.Contas.ContaTipos.ArtigosApoio) return;
            if (line.Produto == null) return;
            if (line.Quant == 0) return;
            
            QuabeLor.Sige3.ArtigosApoio.ArtigoApoioIO.InsertIn(doc.Database, doc, line);
        }

        /// <summary>
        /// Maps the post-paid parking cancellation outcome to Ok or ExtornoNull.
        /// </summary>
        private static IntegracaoResult IntegarParquePos(Documentos.DocumentoLinha line)
        {
            if (ControloAcessos.AcessoParqueList.AddCancelPagamento(line))
                return IntegracaoResult.Ok();
            else
                return IntegracaoResult.ExtornoNull();
        }

        /// <summary>
        /// Maps the prepaid parking rule cancellation outcome to Ok or ExtornoNull.
        /// </summary>
        private static IntegracaoResult IntegarParquePre(Documentos.DocumentoLinha line)
        {
            if (ControloAcessos.AcessoRegraUtilizador.AddCancelPagamento(line))
                return IntegracaoResult.Ok();
            else
                return IntegracaoResult.ExtornoNull();
        }

        /// <summary>
        /// For meals, a missing or inactive booking needs nothing. Otherwise each working day of
        /// the booking is cancelled with a per-day quantity.
        /// </summary>
        private static IntegracaoResult IntegarMarcacao(Documentos.Documento doc, Documentos.DocumentoLinha line, Documentos.Documento docOrigem)
        {
            if (line.Produto.Tipo == Business.Produtos.ProdutoTipos.Refeicao)
            {
                if (line.Marcacao == null || !line.Marcacao.Active)
                    return IntegracaoResult.Ok();
                int quant = 0;
                // "UnicaDiaria" means one meal per day. Otherwise quantity is split across days by
                // integer division: 10 over 5 days gives 2 each, and 7 over 5 gives 1 each.
                if (line.Unidade == "UnicaDiaria")
                    quant = 1;
                else
                    quant = (int)line.Quant / line.Marcacao.DiasUteis.Count;
                for (int i = 0; i < line.Marcacao.DiasUteis.Count; i++)
                    QuabeLor.Business.Produtos.Refeicoes.Refeicao.AddCancel(line, line.Marcacao.DiasUteis[i], quant, docOrigem, Refeicoes.RefeicaoOrigem.VendaCantina);
            }
            else if (line.Produto != null && (line.Produto.Tipo == Business.Produtos.ProdutoTipos.Prolongamento || line.Produto.Tipo == Business.Produtos.ProdutoTipos.RefeicaoPreco))
            {			//isto esta pelos vistos por causa do estorno de prolongamento
                for (int i = 0; i < line.Marcacao.Prolongamentos.Count; i++) line.Marcacao.Prolongamentos[i].Delete();
            }

            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// A reversal can always be undone.
        /// </summary>
        internal static IntegracaoResult CanDesintegrar(Documentos.Documento doc)
        {
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Desintegracao(Documentos.Documento doc)
        {
            // Accounting entries are undone first, then stock, both keyed by the document's
            // DocumentoID.
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);
            doc.Database.PropertiesProvider.Documento_DesintegraStock(doc.DocumentoID);
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult IntegrarApenasContas(Integracao di, Documentos.Documento doc)
        {
            // The cash account is charged when a public customer is configured and the document
            // has no third party or is that customer. Otherwise the third party's account is
            // charged.
            if (QuabeLor.Business.MioApplication.SIGE.Params.ClientePublico != null && (doc.Terceiro == null || doc.Terceiro.ID == QuabeLor.Business.MioApplication.SIGE.Params.ClientePublico.ID))
                di.AddCC(QuabeLor.Business.MioApplication.SIGE.Params.Caixa, doc, -doc.Totais.TotalComIva);
            else
                di.AddCC(doc.Terceiro.Conta, doc, -doc.Totais.TotalComIva);

            for (int i = 0; i < doc.Linhas.Count; i++)
            {
                Documentos.DocumentoLinha line = doc.Linhas[i];
                switch (line.Tipo)
                {
                    // Product lines credit the sales and VAT plans and record an Entrada stock
                    // movement. Caução lines and unlisted types post nothing.
                    case DocumentoLinhaTipos.Undefined:
                        {
                            di.AddCC(line.Produto.GetPlanoVendaDev(doc.Conta), doc, line.TotalSemIva);
                            di.AddCC(line.Produto.GetPlanoVendaIva(doc.Conta), doc, line.TotalIva);
                            line.Produto.AddIO(doc, line, ProdutoIOTipo.Entrada);
                            break;
                        }
                    case DocumentoLinhaTipos.CaucaoProdutoDevolucao:
                    case DocumentoLinhaTipos.CaucaoEntrega:
                    case DocumentoLinhaTipos.CaucaoAdicionadoMais:
                    case DocumentoLinhaTipos.CaucaoUtilizado:
                    case DocumentoLinhaTipos.CaucaoZerada:
                        {

                            break;
                        }
                }
            }
            return IntegracaoResult.Ok();
        }
    }
}
