/*
 * Validates and posts a sales return document. CanIntegrar checks every line and returns the first
 * problem before anything is written. Integrar then handles each product line in turn: ledger
 * postings, stock, order deliveries, and cancellation of linked meal bookings, bus sales and
 * parking payments. Finally it voids tickets and incremental deliveries of the origin document.
 * Ledger amounts are gathered in the Integracao through di.AddCC: the account takes minus the line
 * total with VAT, and the product's return and VAT plans take the net and VAT amounts. The posting
 * scheme per line is chosen from the type of the document's account. Desintegration does nothing
 * and always succeeds.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Business;
using QuabeLor.Sige3.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Config;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Utils;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Produtos;
using QuabeLor.BusinessLayer.IOs;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Senhas;
using QuabeLor.Strings;
using QuabeLor.Business.Pontos;
using QuabeLor.Business.Pendentes.Vendas;
using QuabeLor.Business.EntregaIncrementals;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Entidades;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Contabilidade;
using QuabeLor.Business.Taxes.IVA;
using QuabeLor.Sige3.ArtigosApoio;
using NLog;
using QuabeLor.Business.Produtos.Livros;

namespace QuabeLor.Business.Documentos.Integracoes
{
    internal class IntegrarVendaDevolucao
    {
        /// <summary>
        /// Discount, surcharge, financial discount and advance lines need no checks; OutrosIva
        /// lines and unknown line types are refused outright.
        /// </summary>
        internal static IntegracaoResult CanIntegrar(Documento doc, Documento docorigem)
        {
            DocumentoLinha line;
            IntegracaoResult result;

            for (int i = 0; i < doc.Linhas.Count; i++)
            {
                line = doc.Linhas[i];
                switch (line.Tipo)
                {
                    case DocumentoLinhaTipos.Produto:
                        if (line.Produto == null)
                            return IntegracaoResult.Linha_ProdutoNull();

                        // && binds tighter than ||, so a missing VAT setup always fails, while a
                        // non-exempt VAT fails only when the school's VerificaIsento option is on.
                        if (line.Produto.Iva == null || line.Produto.Iva.CodigoTipo != IvaTipoCodigoTipos.Isenta && Escola.Get().VerificaIsento)
                            return IntegracaoResult.ProdutoComIvaMalConfigurado();

                        // Cash-type accounts post to the AutoConsumo parameter instead of the
                        // product's plans, so only that parameter is required; any other account
                        // needs both the return and VAT plans the product gives for it.
                        if (doc.Conta != null && doc.Conta.Tipo == ContaTipos.Caixa)
                        {
                            if (MioApplication.SIGE.Params.AutoConsumo == null)
                                return IntegracaoResult.ParamCaixaNull();
                        }
                        else if (line.Produto.GetPlanoVendaDev(doc.Conta) == null)
                            return IntegracaoResult.Linha_ProdutoContaVendasDevolucaoNull();
                        else if (line.Produto.GetPlanoVendaIva(doc.Conta) == null)
                            return IntegracaoResult.Linha_ProdutoContaVendasIvaNull();


                        // The booking, bus and prepaid parking checks run in this order, and the
                        // first non-Ok result is returned.
                        result = CanIntegarMarcacao(doc, line);
                        if (!result.IsOk()) return result;

                        result = CanIntegarBus(line);
                        if (!result.IsOk()) return result;                        

                        result = CanIntegarParquePre(doc, line);
                        if (!result.IsOk()) return result;  
                        
                        break;
                    case DocumentoLinhaTipos.Desconto:
                        break;
                    case DocumentoLinhaTipos.Acrescimo:
                        break;
                    case DocumentoLinhaTipos.DescontoFinanceiro:
                        break;
                    case DocumentoLinhaTipos.Adiantamento:
                        break;
                    case DocumentoLinhaTipos.OutrosIva:
                        return IntegracaoResult.LinhaTipoInconsistente();
                    default:
                        return IntegracaoResult.LinhaTipoDesconhecido();
                }
            }

            // Once all lines pass, the check on incremental deliveries against the origin document
            // gives the final answer.
            result = EntregaIncrementalList.CanExtornar(doc, docorigem);
            return result;
        }

        private static IntegracaoResult CanIntegarParquePre(Documento doc, DocumentoLinha line)
        {
            // A null or DBNull answer from the database means nothing blocks cancelling the
            // prepaid parking rule; any other value means it was already used.
            Object i = Sige3AppBase.Database.PropertiesProvider.GetCanExtornarParquePre(line.refAcessoRegraUtilizador, doc.refUtilizador);
            if (i == null || i == DBNull.Value)
                return IntegracaoResult.Ok();
            return IntegracaoResult.ParqueJaUtilizado();
        }

        private static IntegracaoResult CanIntegarMarcacao(Documento doc, DocumentoLinha line)
        {
            // Only automatic bookings are checked; lines with no booking or a manual one pass.
            if (line.Marcacao == null)
                return IntegracaoResult.Ok();
            if (!line.Marcacao.MarcacaoAutomatica)
                return IntegracaoResult.Ok();
            // Except for UnicaDiaria, the returned quantity must equal the number of booked
            // working days; for example, 5 days with a quantity of 4 is refused.
            if (line.Unidade != "UnicaDiaria") 
            {
                if (line.Marcacao.DiasUteis.Count != line.Quant)
                    return IntegracaoResult.Linha_MarcacaoQuantidadeErradaAnulacao();

                if (line.Marcacao.DiasUteis.Count != line.Quant && 
                    (!line.Marcacao.Utilizador.RefeicoesMultiplas || 
                    (int)line.Quant / line.Marcacao.DiasUteis.Count != line.Quant / line.Marcacao.DiasUteis.Count))
                    return IntegracaoResult.Linha_MarcacaoQuantidadeErradaAnulacao();
            }
            if (line.Marcacao.Periodo == null)
                return IntegracaoResult.Linha_MarcacaoPeriodoNull();
            if (line.Marcacao.Utilizador == null)
                return IntegracaoResult.Linha_MarcacaoUtilizadorNull();
            // CanCanel decides whether the booked meals can still be cancelled; a refusal is
            // reported as already consumed.
            if (!line.Marcacao.CanCanel())
                return IntegracaoResult.Marcacao_consumida();

            return IntegracaoResult.Ok();
        }
        private static IntegracaoResult CanIntegarBus(DocumentoLinha line)
        {
            return line.Business.GetVendaPendenteBusList().GetBusiness().CanCancel();
        }

        internal static IntegracaoResult Integrar(Integracao di, Documento doc, Plano conta, Documento docOrigem)
        {
            return Integrar(di, doc, conta, docOrigem, true);
        }

        /// <summary>
        /// Lines are processed in order, and processing stops at the first failed cancellation.
        /// Ledger entries already gathered, and stock, order and booking rows already inserted for
        /// earlier lines and for the failing line, are not undone here.
        /// </summary>
        internal static IntegracaoResult Integrar(Integracao di, Documento doc, Plano conta, Documento docOrigem, bool integrarStock)
        {
            Plano plano;
            IntegracaoResult result; 

            for (int i = 0; i < doc.Linhas.Count; i++)
            {
                DocumentoLinha line = doc.Linhas[i];
                if (line.Tipo == DocumentoLinhaTipos.Produto)
                {
                    IntegrarLine(di, doc, line, conta);

                    // With integrarStock false, stock movements are skipped while postings and
                    // cancellations still run.
                    if (integrarStock)
                        IntegrarStock(doc, line, line.Produto, line.Quant);

                    IntegrarEncomenda(doc, line, line.Produto, (line.Quant));

                    result = IntegarMarcacao(doc, line, docOrigem);

                    if (!result.IsOk())
                        return result;

                    // Bus and parking cancellations need the origin document to find the matching
                    // original line. Without one, result keeps the booking step's value and these
                    // steps are skipped.
                    if (docOrigem != null)
                        result = IntegarBus(docOrigem.getLineByNewBus(line));

                    if (!result.IsOk())
                        return result;

                    if (docOrigem != null)
                        result = IntegarParquePos(docOrigem.getLineByNewParque(line));

                    if (!result.IsOk())
                        return result;

                    // The post-paid and prepaid parking cancellations both receive the same origin
                    // line from getLineByNewParque.
                    if (docOrigem != null)
                        result = IntegarParquePre(docOrigem.getLineByNewParque(line));

                    if (!result.IsOk())
                        return result;
                }
                if (line.Tipo == DocumentoLinhaTipos.Desconto)
                {
                    // Discount lines: the user's account, if any, gets minus the unit price with
                    // dcseparados false, and PlanoLinhasValor gets it back. For example, a 2.00
                    // discount posts -2.00 and +2.00. With no user account the plan passed is
                    // null.
                    if (doc.refUtilizadorConta > 0 && doc.Utilizador != null && doc.Utilizador.GetConta() != null)
                        plano = doc.Utilizador.GetConta().Plano;
                    else
                        plano = null;
                    di.AddCC(plano, doc, -(line.PrecoUnitario), false);
                    di.AddCC(MioApplication.SIGE.Params.PlanoLinhasValor, doc, line.PrecoUnitario);
                }
                else if (line.Tipo == DocumentoLinhaTipos.DescontoFinanceiro)
                {
                    // Financial discounts and advances look for the user's account first and fall
                    // back to the third party's account.
                    if (doc.refUtilizadorConta > 0 && doc.Utilizador != null && doc.Utilizador.GetConta() != null)
                        plano = doc.Utilizador.GetConta().Plano;
                    else if (doc.Terceiro != null && doc.Terceiro.Conta != null)
                        plano = doc.Terceiro.Conta;
                    else
                        plano = null;

                    di.AddCC(plano, doc, (line.PrecoUnitario), false);
                    // A plan set on the line overrides the default DescontosFinanceiros parameter.
                    if (line.Plano == null)
                        di.AddCC(MioApplication.SIGE.Params.DescontosFinanceiros, doc, -(line.PrecoUnitario));
                    else
                        di.AddCC(line.Plano, doc, -(line.PrecoUnitario));
                }
                else if (line.Tipo == DocumentoLinhaTipos.Adiantamento)
                {
                    if (doc.refUtilizadorConta > 0 && doc.Utilizador != null && doc.Utilizador.GetConta() != null)
                        plano = doc.Utilizador.GetConta().Plano;
                    else if (doc.Terceiro != null && doc.Terceiro.Conta != null)
                        plano = doc.Terceiro.Conta;
                    else
                        plano = null;

                    di.AddCC(plano, doc, (line.PrecoUnitario), false);

                    // Likewise, the line's own plan overrides the AdiatamentosUtilizadores
                    // parameter.
                    if (line.Plano == null)
                        di.AddCC(MioApplication.SIGE.Params.AdiatamentosUtilizadores, doc, -(line.PrecoUnitario));
                    else
                        di.AddCC(line.Plano, doc, -(line.PrecoUnitario));
                }
            }

            // For invoice-receipts, when the accounting option is on, two PlanoCC rows of minus
            // and plus the document total are written to the customer's plan, so its balance nets
            // to zero. They are inserted at once rather than gathered in di, so they stay even if
            // the later ticket or delivery step fails.
            if (doc.TipoDocumentoTipo == QuabeLor.Types.Enums2.TiposDocumento.FaturaRecibo && MioApplication.SIGE.Params.Contabilidade.VendaADinheiroNaContaCorrente)
            {
                // Conta Cliente PlanoCC de valor negativo e Conta Cliente PlanoCC de valor positivo.
                Plano planocc = doc.Utilizador != null ? doc.Utilizador.Conta.Plano : doc.Terceiro.Conta;

                PlanoCC planocc1 = new PlanoCC(Sige3AppBase.Database);
                planocc1.Valor = -doc.Total;
                planocc1.Documento = doc;
                planocc1.Descricao = doc.Descricao;
                planocc1.Plano = planocc;

                PlanoCC planocc2 = new PlanoCC(Sige3AppBase.Database);
                planocc2.Valor = doc.Total;
                planocc2.Documento = doc;
                planocc2.Descricao = MioResources.Liquidacao_de + " " + doc.Descricao;
                planocc2.Plano = planocc;

                planocc1.Insert();
                planocc2.Insert();
            }

            // Tickets of the origin document are voided first; if that fails, incremental
            // deliveries are not touched. A failure in either step returns NaoPodeAnularSenha.
            if (!SenhaList.Anular(docOrigem))
                return IntegracaoResult.NaoPodeAnularSenha();

            if (EntregaIncrementalList.Anular(doc, docOrigem))
                return IntegracaoResult.Ok();

            return IntegracaoResult.NaoPodeAnularSenha();
        }

        /// <summary>
        /// Lines not tied to an order (refEncomendaOrder 0) are skipped. Otherwise a delivery row
        /// with the negated quantity is inserted; for example, 3 returned units record -3. The int
        /// cast drops fractions, so 2.5 records -2.
        /// </summary>
        private static void IntegrarEncomenda(Documento doc, DocumentoLinha line, Produto produto, double p)
        {
            if (line.refEncomendaOrder == 0)
                return;

            tblEncomendaDeliver ed = new tblEncomendaDeliver(doc.Database);
            ed.refEncomendaOrder = line.refEncomendaOrder;
            ed.Quant = -(int)line.Quant;
            ed.refDocumentoLinha = line.ID;
            ed.refUtilizador = doc.refUtilizador;
            ed.Insert();
        }

        private static IntegracaoResult IntegrarLine(Integracao di, Documento doc, DocumentoLinha line, Plano conta)
        {
            // A document with no account, or with an account type not listed below, gets the
            // normal posting.
            if (doc.Conta == null)
                return IntegrarLineNormal(di, doc, line, conta);

            switch (doc.Conta.Tipo)
            {
                case ContaTipos.VisitaEstudo:
                    return IntegrarLineVisitasEstudo(di, doc, line, conta);
                case ContaTipos.Caixa:
                    return IntegrarLineAutoConsumo(di, doc, line, conta);
                case ContaTipos.Subsidiada:
                    return IntegrarLineSubsidiada(di, doc, line, conta);
                case ContaTipos.Livros:
                    return IntegrarLineLivros(di, doc, line, conta);
                case ContaTipos.ArtigoApoiado:
                    return IntegrarLineArtigoApoio(di, doc, line, conta);
                default:
                    return IntegrarLineNormal(di, doc, line, conta);
            }
        }

        /// <summary>
        /// If the product's study visit is inactive, the normal posting is used. Otherwise the
        /// part-2 totals go to the visit account and its plans, and the part-1 totals go to the
        /// user's external account only when positive.
        /// </summary>
        private static IntegracaoResult IntegrarLineVisitasEstudo(Integracao di, Documento doc, DocumentoLinha line, Plano conta)
        {
            if (!line.Produto.VisitaEstudo.Active)
                return IntegrarLineNormal(di, doc, line, conta);

            UtilizadorConta contaalunovisita = doc.Conta;
            di.AddCC(contaalunovisita.Plano, doc, -line.Total2ComIva);
            di.AddCC(line.Produto.GetPlanoVendaDev(contaalunovisita), doc, line.Total2SemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(contaalunovisita), doc, line.Total2Iva);

            if (line.Total1ComIva > 0)
            {
                UtilizadorConta contaexterna = doc.Utilizador.GetConta(ContaTipos.Externa);
                di.AddCC(contaexterna.Plano, doc, -line.Total1ComIva);
                di.AddCC(line.Produto.GetPlanoVendaDev(contaexterna), doc, line.Total1SemIva);
                di.AddCC(line.Produto.GetPlanoVendaIva(contaexterna), doc, line.Total1Iva);
            }

            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Cash posting: the given plan takes minus the gross total and AutoConsumo takes the net
        /// total; no VAT plan is posted.
        /// </summary>
        private static IntegracaoResult IntegrarLineAutoConsumo(Integracao di, Documento doc, DocumentoLinha line, Plano conta)
        {
            di.AddCC(conta, doc, -line.TotalComIva);
            di.AddCC(MioApplication.SIGE.Params.AutoConsumo, doc, line.TotalSemIva);
            return IntegracaoResult.Ok();
        }

        private static IntegracaoResult IntegrarLineNormal(Integracao di, Documento doc, DocumentoLinha line, Plano conta)
        {
            // With a withholding tax on the line, the account takes minus the gross plus the
            // withheld amount, added with dcseparados false; for example, gross 100 with 25
            // withheld posts -75.
            if (line.refRetencaoFonte != 0 && line.RetencaoFonte != null)
                di.AddCC(conta, doc, -line.TotalComIva + line.TotalRetencao, false);
            else
                di.AddCC(conta, doc, -line.TotalComIva);

            di.AddCC(line.Produto.GetPlanoVendaDev(doc.Conta), doc, line.TotalSemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(doc.Conta), doc, line.TotalIva);

            //com saldos iguais em todas as entidades não é necessario tratar transferencia de saldos entre entidades.
            if (doc.refUtilizadorConta > 0 && !doc.IsFacturaRecibo && Sige3AppBase.Database.EntidadeActual != null && !Sige3AppBase.Database.EntidadeActual.Principal && line.TotalComIva != 0 && !MioApplication.SIGE.Sistema.Params.MultiEntidadeEmBaseDadosUnica)
            {
                di.AddCCDescricao(conta, line.TotalComIva, MioResources.Transf + " " + doc.Descricao);
                di.AddCCDescricao(Plano.GetByID(Sige3AppBase.Database, Sige3AppBase.Database.EntidadeActual.refPlanoContrapartida), -line.TotalComIva, MioResources.Transf + " " + doc.Descricao);
                doc.AddCCOutraEntidade(conta, -line.TotalComIva, MioResources.Transf + " " + doc.Descricao, Sige3AppBase.Database.EntidadeActual.DatabaseName);
            }

            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Same split as the study-visit case, driven by the product's subsidy: part 2 goes to the
        /// subsidised account, and part 1 goes to the external account only when positive.
        /// </summary>
        private static IntegracaoResult IntegrarLineSubsidiada(Integracao di, Documento doc, DocumentoLinha line, Plano conta)
        {
            if (!line.Produto.Subsidio.Active)
                return IntegrarLineNormal(di, doc, line, conta);

            UtilizadorConta contasubsidiada = doc.Conta;
            di.AddCC(contasubsidiada.Plano, doc, -line.Total2ComIva);
            di.AddCC(line.Produto.GetPlanoVendaDev(contasubsidiada), doc, line.Total2SemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(contasubsidiada), doc, line.Total2Iva);

            if (line.Total1ComIva > 0)
            {
                UtilizadorConta contaexterna = doc.Utilizador.GetConta(ContaTipos.Externa);
                di.AddCC(contaexterna.Plano, doc, -line.Total1ComIva);
                di.AddCC(line.Produto.GetPlanoVendaDev(contaexterna), doc, line.Total1SemIva);
                di.AddCC(line.Produto.GetPlanoVendaIva(contaexterna), doc, line.Total1Iva);
            }

            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Unlike the visit and subsidy cases, the external part is posted even when its totals are
        /// zero or negative.
        /// </summary>
        private static IntegracaoResult IntegrarLineLivros(Integracao di, Documento doc, DocumentoLinha line, Plano conta)
        {
            if (!line.Produto.Livro.Active)
                return IntegrarLineNormal(di, doc, line, conta);

            UtilizadorConta contalivros = doc.Conta;
            UtilizadorConta contaexterna = doc.Utilizador.GetConta(ContaTipos.Externa);

            di.AddCC(contalivros.Plano, doc, -line.Total2ComIva);
            di.AddCC(line.Produto.GetPlanoVendaDev(contalivros), doc, line.Total2SemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(contalivros), doc, line.Total2Iva);

            di.AddCC(contaexterna.Plano, doc, -line.Total1ComIva);
            di.AddCC(line.Produto.GetPlanoVendaDev(contaexterna), doc, line.Total1SemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(contaexterna), doc, line.Total1Iva);

            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Normal three-way posting, without the withholding or entity-transfer handling, followed
        /// by a record of the supported article.
        /// </summary>
        private static IntegracaoResult IntegrarLineArtigoApoio(Integracao di, Documento doc, DocumentoLinha line, Plano conta)
        {
            di.AddCC(conta, doc, -line.TotalComIva);
            di.AddCC(line.Produto.GetPlanoVendaDev(doc.Conta), doc, line.TotalSemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(doc.Conta), doc, line.TotalIva);
            IntegrarArtigoApoioIO(doc, line);
            return IntegracaoResult.Ok();
        }

        private static void IntegrarArtigoApoioIO(Documento doc, DocumentoLinha line)
        {
            // These guards repeat the account-type test of IntegrarLine, so the insert happens
            // only for supported-article documents with a product and a non-zero quantity.
            if (doc == null) return;
            if (doc.Conta == null) return;
            if (doc.Conta.Tipo != ContaTipos.ArtigoApoiado) return;
            if (line.Produto == null) return;
            if (line.Quant == 0) return;

            ArtigoApoioIO.InsertIn(doc.Database, doc, line);
        }

        /// <summary>
        /// Recurses through components. A composite records a return of itself, and each component
        /// gets quant times its per-unit quantity; for example, returning 2 kits holding 3 of a
        /// part records 6 of that part. Components at any depth are recorded as entry
        /// regularisations, not returns. The Normal test is on the line's product, so other line
        /// types record nothing even while the recursion walks the components.
        /// </summary>
        private static void IntegrarStock(Documento doc, DocumentoLinha line, Produto prod, Double quant, bool constituinte = false)
        {
            if (prod.IsComposto)
            {
                if (line.Produto.Tipo == ProdutoTipos.Normal)
                    prod.AddIO(doc, line, ProdutoIOTipo.Devolucao, quant);
                for (int i = 0; i < prod.Componentes.Count; i++)
                    IntegrarStock(doc, line, prod.Componentes[i].Componente, (quant * prod.Componentes[i].Quant), true);
            }
            else
            {
                if (line.Produto.Tipo == ProdutoTipos.Normal)
                {
                    if (constituinte)
                        prod.AddIO(doc, line, ProdutoIOTipo.RegularizacaoEntrada, quant);
                    else
                        prod.AddIO(doc, line, ProdutoIOTipo.Devolucao, quant);
                }                        
            }                    
        }

        private static IntegracaoResult IntegarMarcacao(Documento doc, DocumentoLinha line, Documento docOrigem)
        {
            // Absent or inactive bookings need no cancellation.
            if (line.Marcacao == null || !line.Marcacao.Active)
                return IntegracaoResult.Ok();

            int rpp = 0;
            // Meals per day are 1 for UnicaDiaria; otherwise the quantity is divided by the
            // working days with integer division. For example, 10 over 4 days gives 2, and one
            // cancellation is added per working day.
            if (line.Unidade == "UnicaDiaria")
                rpp = 1;
            else
                rpp = (int)line.Quant/line.Marcacao.DiasUteis.Count;

            for (int i = 0; i < line.Marcacao.DiasUteis.Count; i++)
                Refeicao.AddCancel(line, line.Marcacao.DiasUteis[i], rpp, docOrigem);

            return IntegracaoResult.Ok();
        }

        private static IntegracaoResult IntegarBus(DocumentoLinha line)
        {
            // A false answer from AddCancel becomes ExtornoNull; both parking helpers use the same
            // mapping.
            if (VendaPendenteBUSList.AddCancel(line))
                return IntegracaoResult.Ok();

            return IntegracaoResult.ExtornoNull();
                        
        }

        private static IntegracaoResult IntegarParquePos(DocumentoLinha line)
        {
            if (AcessoParqueList.AddCancelPagamento(line))
                return IntegracaoResult.Ok();

            return IntegracaoResult.ExtornoNull();

        }

        private static IntegracaoResult IntegarParquePre(DocumentoLinha line)
        {
            if (AcessoRegraUtilizador.AddCancelPagamento(line))
                return IntegracaoResult.Ok();

            return IntegracaoResult.ExtornoNull();

        }

        /// <summary>
        /// Always allowed; Desintegrar likewise does nothing and succeeds, so a return's postings
        /// are not reversed by this class.
        /// </summary>
        internal static IntegracaoResult CanDesintegrar(Documento doc)
        {
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Desintegrar(Documento doc)
        {
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Ledger-only variant of Integrar. It posts product and discount lines to di with no
        /// stock, order, booking, ticket or invoice-receipt steps. Financial discount and advance
        /// lines are not posted, and the discount's user plan is chosen without checking
        /// refUtilizadorConta.
        /// </summary>
        internal static IntegracaoResult IntegrarApenasContas(Integracao di, Documento doc, Plano conta)
        {
            Plano plano;

            for (int i = 0; i < doc.Linhas.Count; i++) 
            {
                DocumentoLinha line = doc.Linhas[i];
                if (line.Tipo == DocumentoLinhaTipos.Produto)
                {
                    IntegrarLine(di, doc, line, conta);

                }
                if (line.Tipo == DocumentoLinhaTipos.Desconto)
                {
                    if (doc.Utilizador != null && doc.Utilizador.GetConta() != null)
                        plano = doc.Utilizador.GetConta().Plano;
                    else
                        plano = null;
                    di.AddCC(plano, doc, -(line.PrecoUnitario), false);
                    di.AddCC(MioApplication.SIGE.Params.PlanoLinhasValor, doc, line.PrecoUnitario);
                }
                
            }

            return IntegracaoResult.Ok();
        }

        

    }
}
