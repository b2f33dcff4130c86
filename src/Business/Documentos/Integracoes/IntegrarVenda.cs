/*
 * Checks and posts sale documents. CanIntegrar validates every line against the product, VAT and
 * account configuration and returns the first failure it finds. Integrar then walks the same
 * lines: for product lines it posts ledger entries through the Integracao object, stock outputs,
 * delivered orders, meal bookings, bus passes and parking payments; for value, discount and
 * advance lines it posts paired entries against the customer account; it also handles
 * cash-register lines and source retentions. IntegrarApenasContas repeats only the ledger part,
 * and Desintegrar hands reversal to the database provider.
 */
using System;

using QuabeLor.Business.Documentos;
using QuabeLor.Business.Planos;
using QuabeLor.Strings;
using QuabeLor.Business.Pos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business;
using QuabeLor.BusinessLayer.IOs;
using QuabeLor.Sige3.Business;
using QuabeLor.Applications;
using QuabeLor.Sige3.Data;
using QuabeLor.Sige3.ArtigosApoio;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Produtos.Compostos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Bonificacoes;
using QuabeLor.Business.Config;
using QuabeLor.Business.Taxes;
using QuabeLor.Business.Refeicoes;

namespace QuabeLor.Business.Documentos.Integracoes
{
    /// <summary>
    /// Stateless holder of static check and posting routines; all state lives in the Documento, its
    /// lines, the Integracao collector and the application parameters.
    /// </summary>
    class IntegrarVenda
    {
        /// <summary>
        /// Returns Ok, or the first failing IntegracaoResult. Lines are checked in order, so a
        /// document with several problems reports only the earliest line's problem.
        /// </summary>
        internal static IntegracaoResult CanIntegrar(Documento doc)
        {
            StoredProcedureExecutionLog.Instance.Debug("IntegrarVenda | CanIntegrar");

            // SoLinhasTexto is also true for a document with no lines, so an empty document gets
            // this result rather than Ok.
            if (SoLinhasTexto(doc))
                return IntegracaoResult.SoLinhasTexto();

            //devolução de faturas de cliente de venda (não são necessárias validações)
            if (doc.refVending > 0L)
                return IntegracaoResult.Ok();

            IntegracaoResult r;

            // Any return inside the switch stops the whole check; break only moves on to the next
            // line.
            for (int i = 0; i < doc.Linhas.Count; i++)
            {
                DocumentoLinha l = doc.Linhas[i];

                switch (l.Tipo)
                {
                    case DocumentoLinhaTipos.Produto:

                        if (l.Produto == null)
                            return IntegracaoResult.Linha_ProdutoNull();

                        // Fails when the product has no VAT at all. It also fails when the school
                        // has VerificaIsento set and the product's VAT type is anything other than
                        // Isenta.
                        if (l.Produto.Iva == null || (l.Produto.Iva.CodigoTipo != QuabeLor.Business.Taxes.IVA.IvaTipoCodigoTipos.Isenta && Escola.Get().VerificaIsento))
                            return IntegracaoResult.ProdutoComIvaMalConfigurado();

                        // Self-consumption accounts post to the single AutoConsumo parameter
                        // account (see IntegrarLineAutoConsumo), so the per-product sales and VAT
                        // plans are only required for other account types.
                        if (doc.Conta != null && doc.Conta.Tipo == ContaTipos.AutoConsumo)
                        {
                            if (MioApplication.SIGE.Params.AutoConsumo == null)
                                return IntegracaoResult.ErrorMessage("Conta de auto consumo não configurada");
                        }
                        else
                        {
                            // Both plans are resolved for the document's account, matching the
                            // GetPlanoVenda/GetPlanoVendaIva calls IntegrarLineNormal makes later.
                            if (l.Produto.GetPlanoVenda(doc.Conta) == null)
                                return IntegracaoResult.Linha_ProdutoContaVendasNull();

                            if (l.Produto.GetPlanoVendaIva(doc.Conta) == null)
                                return IntegracaoResult.Linha_ProdutoContaVendasIvaNull();
                        }

                        // Documents imported from SIGE2 skip the stock-availability check; the
                        // booking check below still runs for them.
                        if (!doc.ImportacaoSIGE2)
                        {
                            r = CanIntegarProduto(l);
                            if (!r.IsOk())
                                return r;
                        }

                        r = CanIntegarMarcacao(doc, l);
                        if (!r.IsOk())
                            return r;

                        break;

                    case DocumentoLinhaTipos.AdiantamentoUtilizadores:

                        //sem conta de acvertimento
                        if (MioApplication.SIGE.Params.AdiatamentosUtilizadores == null)
                            return IntegracaoResult.ContaAdiantamentosUtilizadoresNull();
                        break;

                    case DocumentoLinhaTipos.Desconto:
                        //sem conta de desconto
                        if (MioApplication.SIGE.Params.DescontosFinanceiros == null)
                            return IntegracaoResult.ContaDescontoNull();
                        break;

                    case DocumentoLinhaTipos.Texto:
                        //no precisa de validações
                        break;

                    case DocumentoLinhaTipos.Valor:
                        //sem conta de linhas valor
                        if (MioApplication.SIGE.Params.PlanoLinhasValor == null)
                            return IntegracaoResult.PlanoLinhasValorNull();
                        break;

                    case DocumentoLinhaTipos.Conta:

                        // An account-type line is inconsistent without its Plano.
                        if (l.Plano == null)
                            return IntegracaoResult.LinhaTipoInconsistente();
                        break;

                    case DocumentoLinhaTipos.TesourariaCaixa:

                        // The cash-register check takes the whole document, so it runs once for
                        // each cash-register line present.
                        r = IntegracaoUtils.CanIntegrarComCaixa(doc);
                        if (!r.IsOk())
                            return r;

                        break;

                    default:
                        //não devia acontecer!
                        return IntegracaoResult.LinhaTipoDesconhecido();
                }
            }

            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// True when no line has a type other than Texto. Exists on an empty list is false, so an
        /// empty document counts as text-only.
        /// </summary>
        public static bool SoLinhasTexto(Documento doc)
        {
            return !doc.Linhas.Exists(p => p.Tipo != DocumentoLinhaTipos.Texto);
        }

        /// <summary>
        /// Non-product lines and product lines without a product pass. Otherwise the result depends
        /// on whether the product's business object can sell the line quantity; the description
        /// goes into the error.
        /// </summary>
        public static IntegracaoResult CanIntegarProduto(DocumentoLinha line)
        {
            if (line.Tipo == DocumentoLinhaTipos.Produto && line.Produto != null)
                if (line.Produto.GetBusiness().CanSellStock(line.Quant, null))
                    return IntegracaoResult.Ok();
                else
                    return IntegracaoResult.StockExcedido(line.Produto.Descricao);
            else
                return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Only automatic bookings are validated. Meal-pass and external bookings share the
        /// prolongation check, and bus pass and ticket share the bus check. Plain products and any
        /// other type pass.
        /// </summary>
        public static IntegracaoResult CanIntegarMarcacao(Documento doc, DocumentoLinha line)
        {
            if (line.Marcacao == null)
                return IntegracaoResult.Ok();

            //utilizadores do tipo funcionario ou bar não precisam validar
            if (!line.Marcacao.MarcacaoAutomatica)
                return IntegracaoResult.Ok();

            switch (line.Produto.Tipo)
            {
                case ProdutoTipos.Produto:
                    break;
                case ProdutoTipos.RefeicaoClassica:
                    return CanIntegarMarcacaoRefeicao(doc, line);
                case ProdutoTipos.MarcacaoExterna:
                    return CanIntegarMarcacaoProlongamento(doc, line);
                case ProdutoTipos.PasseMensalRefeicoes:
                    return CanIntegarMarcacaoProlongamento(doc, line);
                case ProdutoTipos.PasseMensalBus:
                    return CanIntegarMarcacaoBus(doc, line);
                case ProdutoTipos.BilheteBus:
                    return CanIntegarMarcacaoBus(doc, line);
                default:
                    break;
            }

            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Inactive or absent bookings pass. A missing period is not an error here: it is filled in
        /// on the booking object itself, which the later booking posting then sees.
        /// </summary>
        private static IntegracaoResult CanIntegarMarcacaoProlongamento(Documento doc, DocumentoLinha line)
        {
            if (line.Marcacao == null || !line.Marcacao.Active)
                return IntegracaoResult.Ok();

            if (line.Marcacao.Periodo == null)
            {
                // Defaults to the first period returned by ProdPeriodoList.GetAll().
                line.Marcacao.Periodo = ProdPeriodoList.GetAll()[0];
            }

            //validar se utilizador não foi definido
            if (line.Marcacao.Utilizador == null && !MioApplication.Params.RefeicoesVendasDinheiro)
                return IntegracaoResult.Linha_MarcacaoUtilizadorNull();

            // Daily-single units skip the quantity rules. For every other unit, the number of
            // working days must equal the line quantity exactly.
            if (line.Unidade!= "UnicaDiaria")
            {
                // Example: a booking covering 5 working days with quantity 10 fails here and is
                // logged, even if the user allows multiple meals.
                if (line.Marcacao.DiasUteis.Count != line.Quant)
                {
                    MioApplicationBase.Log("MarcacaoProlongamento > DiasUteis: " + line.Marcacao.DiasUteis.Count.ToString() + " | Quant: " + line.Quant.ToString());
                    return IntegracaoResult.Linha_MarcacaoQuantidadeErrada();
                }

                if (line.Marcacao.DiasUteis.Count != line.Quant && ((line.Marcacao.Utilizador != null && !line.Marcacao.Utilizador.RefeicoesMultiplas) || (((int)(line.Quant / line.Marcacao.DiasUteis.Count)) != (line.Quant / line.Marcacao.DiasUteis.Count))))
                {
                    MioApplicationBase.Log("MarcacaoProlongamento A > DiasUteis: " + line.Marcacao.DiasUteis.Count.ToString() + " | Quant: " + line.Quant.ToString());
                    return IntegracaoResult.Linha_MarcacaoQuantidadeErrada();
                }
            }
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Unlike the prolongation check, a missing period is an error here. A booking with no
        /// working days is reported as a holiday or vacation problem.
        /// </summary>
        private static IntegracaoResult CanIntegarMarcacaoRefeicao(Documento doc, DocumentoLinha line)
        {
            if (line.Marcacao == null || !line.Marcacao.Active)
                return IntegracaoResult.Ok();

            if (line.Marcacao.Periodo == null)
                return IntegracaoResult.Linha_MarcacaoPeriodoNull();

            //validar se utilizador não foi definido
            if (line.Marcacao.Utilizador == null && !MioApplication.Params.RefeicoesVendasDinheiro)
                return IntegracaoResult.Linha_MarcacaoUtilizadorNull();

            if (line.Marcacao.DiasUteis.Count == 0)
            {
                MioApplicationBase.Log("ERRO ao marcar: sem dias uteis");
                return IntegracaoResult.ImpossivelMarcarEmFeriasOuFeriado();
            }

            //ter em conta que se a marcação for de curta duração pode ser necessario tratar devidamente a unidade no produto
            if (line.Unidade != "UnicaDiaria")
            {
                // For units other than daily-single, a mismatch between quantity and working days
                // is allowed only when the user is set and allows multiple meals, and the quantity
                // is a whole multiple of the days. Example with 5 days: quantity 10 gives 2 per
                // day and passes; quantity 7 gives 1.4, truncated to 1, so it fails.
                if (line.Marcacao.DiasUteis.Count != line.Quant && ((line.Marcacao.Utilizador != null && !line.Marcacao.Utilizador.RefeicoesMultiplas) || (((int)(line.Quant / line.Marcacao.DiasUteis.Count)) != (line.Quant / line.Marcacao.DiasUteis.Count))))
                    return IntegracaoResult.Linha_MarcacaoQuantidadeErrada();
            }
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Only requires that the booking names a user. It reads line.Marcacao directly, so the
        /// line must carry a booking.
        /// </summary>
        private static IntegracaoResult CanIntegarMarcacaoBus(Documento doc, DocumentoLinha line)
        {
            if (line.Marcacao.Utilizador == null)
                return IntegracaoResult.Linha_MarcacaoUtilizadorNull();

            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Convenience overload that always posts stock movements.
        /// </summary>
        internal static IntegracaoResult Integrar(Integracao di, Documento doc, Plano conta)
        {
            return Integrar(di, doc, conta, true);
        }

        /// <summary>
        /// Processes lines in order and returns on the first failure. Effects already applied for
        /// earlier lines, such as inserted stock movements, orders or bookings, are not undone
        /// here. Ledger entries go to the Integracao collector, except the cash-sale entries at the
        /// end, which are inserted directly.
        /// </summary>
        internal static IntegracaoResult Integrar(Integracao di, Documento doc, Plano conta, bool integrarStock)
        {
            Plano plano;

            IntegracaoResult r;

            for (int i = 0; i < doc.Linhas.Count; i++)
            {
                DocumentoLinha linha = doc.Linhas[i];

                if (linha.Tipo == DocumentoLinhaTipos.Produto)
                {
                    // Posts the line's ledger entries first. A failure here stops the line before
                    // any stock, order or booking effect is created.
                    r = IntegrarLine(di, doc, linha, conta);
                    if (!r.IsOk())
                        return r;
                    // When integrarStock is false, stock is skipped but orders, bookings, bus and
                    // parking effects still run.
                    if (integrarStock)
                    {
                        Result sr = IntegrarStock(doc, linha, linha.Produto, linha.Quant);
                        if (sr.NotOk)
                            return IntegracaoResult.ErrorMessage(sr.Message);
                    }
                    // The order-delivery insert returns nothing, so its outcome is not checked.
                    IntegrarEncomenda(doc, linha, linha.Produto, linha.Quant);
                    //marcacoes
                    r = IntegarMarcacao(doc, linha);
                    if (!r.IsOk())
                        return r;
                    //bilhetes bus e passes
                    r = IntegarBus(doc, linha);
                    if (!r.IsOk())
                        return r;

                    //parque vendas
                    r = IntegarParquePos(doc, linha);
                    if (!r.IsOk())
                        return r;

                    //parque vendas
                    r = IntegarParquePre(doc, linha);
                    if (!r.IsOk())
                        return r;
                }

                // Runs once for each cash-register line, with no extra document or amount
                // argument.
                if (linha.Tipo == DocumentoLinhaTipos.TesourariaCaixa)
                {
                    IntegracaoResult ir = IntegracaoUtils.IntegrarComCaixa(di, doc, null, 0);
                    if (!ir.IsOk())
                        return ir;
                }

                // The customer account is the user's account when the document references one and
                // it resolves; otherwise the third party's account; otherwise null. Value,
                // discount and advance lines all use the same selection.
                if (linha.Tipo == DocumentoLinhaTipos.Valor)
                {
                    if (doc.refUtilizadorConta > 0 && doc.Utilizador != null && doc.Utilizador.GetConta() != null)
                        plano = doc.Utilizador.GetConta().Plano;
                    else if (doc.Terceiro != null && doc.Terceiro.Conta != null)
                        plano = doc.Terceiro.Conta;
                    else
                        plano = null;

                    // Example: a value line of 50 adds +50 to the customer account and -50 to
                    // PlanoLinhasValor, so the pair nets to zero.
                    di.AddCC(plano, doc, linha.PrecoUnitario, false);

                    di.AddCC(MioApplication.SIGE.Params.PlanoLinhasValor, doc, -linha.PrecoUnitario);
                }
                else if (linha.Tipo == DocumentoLinhaTipos.Desconto)
                {
                    if (doc.refUtilizadorConta > 0 && doc.Utilizador != null && doc.Utilizador.GetConta() != null)
                        plano = doc.Utilizador.GetConta().Plano;
                    else if (doc.Terceiro != null && doc.Terceiro.Conta != null)
                        plano = doc.Terceiro.Conta;
                    else
                        plano = null;

                    // A discount reverses the value signs: the customer account gets
                    // -PrecoUnitario. The counter entry goes to the line's own Plano when set,
                    // otherwise to the financial-discount parameter account.
                    di.AddCC(plano, doc, -linha.PrecoUnitario, false);

                    if (linha.Plano == null)
                        di.AddCC(MioApplication.SIGE.Params.DescontosFinanceiros, doc, linha.PrecoUnitario);
                    else
                        di.AddCC(linha.Plano, doc, linha.PrecoUnitario);
                }
                else if (linha.Tipo == DocumentoLinhaTipos.AdiantamentoUtilizadores)
                {
                    if (doc.refUtilizadorConta > 0 && doc.Utilizador != null && doc.Utilizador.GetConta() != null)
                        plano = doc.Utilizador.GetConta().Plano;
                    else if (doc.Terceiro != null && doc.Terceiro.Conta != null)
                        plano = doc.Terceiro.Conta;
                    else
                        plano = null;

                    // Advances use the same signs as discounts, with the advance parameter account
                    // as the default counter account.
                    di.AddCC(plano, doc, -linha.PrecoUnitario, false);

                    if (linha.Plano == null)
                        di.AddCC(MioApplication.SIGE.Params.AdiatamentosUtilizadores, doc, linha.PrecoUnitario);
                    else
                        di.AddCC(linha.Plano, doc, linha.PrecoUnitario);
                }

                //retenções de fonte
                if (linha.refRetencaoFonte != 0 && linha.RetencaoFonte != null)
                {
                    // Runs for any line type that has a retention. Example with a normal product
                    // line where TotalComIva is 123 and TotalRetencao is 10: the customer account
                    // gets 113 and the retention plan gets 10, so with -100 sales and -23 VAT the
                    // line still sums to zero.
                    di.AddCC(linha.RetencaoFonte.Plano, doc, linha.TotalRetencao);
                }
            }

            //se for venda a dinheiro é necessário movimentar a conta do cliente para ser possivel os extractos funcionarem
            if (doc.TipoDocumentoTipo == TiposDocumento.Venda && MioApplication.SIGE.Params.Contabilidade.VendaADinheiroNaContaCorrente && (doc.Utilizador != null || doc.Terceiro != null))
            {
                Plano contaclientevendadinheiro;

                // When a user is set, the user's Conta.Plano is used even if a third party is also
                // set; the third party's account applies only when there is no user.
                contaclientevendadinheiro = doc.Utilizador != null ? doc.Utilizador.Conta.Plano : doc.Terceiro.Conta;

                // The two records carry +Total and -Total on the same account. The account balance
                // is unchanged, but the sale and its settlement both appear on the account
                // statement.
                PlanoCC ccvendadinheiro1 = new PlanoCC(Sige3AppBase.Database);
                ccvendadinheiro1.Valor = doc.Total;
                ccvendadinheiro1.Documento = doc;
                ccvendadinheiro1.Descricao = doc.Descricao;
                ccvendadinheiro1.Plano = contaclientevendadinheiro;

                PlanoCC ccvendadinheiro2 = new PlanoCC(Sige3AppBase.Database);
                ccvendadinheiro2.Valor = -doc.Total;
                ccvendadinheiro2.Documento = doc;
                ccvendadinheiro2.Descricao = MioResources.Liquidacao_de+ " " + doc.Descricao;
                ccvendadinheiro2.Plano = contaclientevendadinheiro;

                // Inserted immediately, not collected in the Integracao object like the other
                // entries.
                ccvendadinheiro1.Insert();
                ccvendadinheiro2.Insert();

            }
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Ledger-only variant: product lines post their account entries, and advance, value and
        /// discount lines post paired entries. There are no stock, order, booking, bus, parking,
        /// cash-register, retention or cash-sale postings.
        /// </summary>
        internal static IntegracaoResult IntegrarApenasContas(Integracao di, Documento doc, Plano conta)
        {
            Plano plano;

            for (int i = 0; i < doc.Linhas.Count; i++)
            {
                DocumentoLinha linha = doc.Linhas[i];

                if (linha.Tipo == DocumentoLinhaTipos.Produto)
                {
                    // Goes through IntegrarLine, so account-type dispatch and bonus insertion
                    // still happen for product lines.
                    IntegracaoResult r = IntegrarLine(di, doc, linha, conta);
                    if (!r.IsOk())
                        return r;
                    //nao e necessario o resto de regras pois isto e só para vendas ao cliente
                }
                if (linha.Tipo == DocumentoLinhaTipos.AdiantamentoUtilizadores)
                {
                    if (doc.refUtilizadorConta > 0 && doc.Utilizador != null && doc.Utilizador.GetConta() != null)
                        plano = doc.Utilizador.GetConta().Plano;
                    else if (doc.Terceiro != null && doc.Terceiro.Conta != null)
                        plano = doc.Terceiro.Conta;
                    else
                        plano = null;

                    // The signs here are customer +PrecoUnitario and advance account
                    // -PrecoUnitario, opposite to Integrar's advance entries. The advance account
                    // is always the parameter one, even when the line has its own Plano.
                    di.AddCC(plano, doc, linha.PrecoUnitario, false);
                    di.AddCC(MioApplication.SIGE.Params.AdiatamentosUtilizadores, doc, -linha.PrecoUnitario);
                }
                else if (linha.Tipo == DocumentoLinhaTipos.Valor)
                {
                    if (doc.refUtilizadorConta > 0 && doc.Utilizador != null && doc.Utilizador.GetConta() != null)
                        plano = doc.Utilizador.GetConta().Plano;
                    else if (doc.Terceiro != null && doc.Terceiro.Conta != null)
                        plano = doc.Terceiro.Conta;
                    else
                        plano = null;

                    di.AddCC(plano, doc, linha.PrecoUnitario, false);
                    di.AddCC(MioApplication.SIGE.Params.PlanoLinhasValor, doc, -linha.PrecoUnitario);
                }
                else if (linha.Tipo == DocumentoLinhaTipos.Desconto)
                {
                    if (doc.refUtilizadorConta > 0 && doc.Utilizador != null && doc.Utilizador.GetConta() != null)
                        plano = doc.Utilizador.GetConta().Plano;
                    else if (doc.Terceiro != null && doc.Terceiro.Conta != null)
                        plano = doc.Terceiro.Conta;
                    else
                        plano = null;

                    di.AddCC(plano, doc, -linha.PrecoUnitario, false);

                    if (linha.Plano == null)
                        di.AddCC(MioApplication.SIGE.Params.DescontosFinanceiros, doc, linha.PrecoUnitario);
                    else
                        di.AddCC(linha.Plano, doc, linha.PrecoUnitario);
                }

            }
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Only lines linked to an order create a delivery record. The p and produto parameters are
        /// not read; the quantity comes from the line.
        /// </summary>
        public static void IntegrarEncomenda(Documento doc, DocumentoLinha line, Produto produto, double p)
        {
            //Inserir as encomendas entregues
            if (line.refEncomendaOrder == 0)
                return;

            tblEncomendaDeliver encomendaDelivery = new tblEncomendaDeliver(doc.Database);
            encomendaDelivery.refEncomendaOrder = line.refEncomendaOrder;
            // The line quantity is cast to int, so any fractional part is dropped from the
            // delivered quantity.
            encomendaDelivery.Quant = (int)line.Quant;
            encomendaDelivery.refDocumentoLinha = line.ID;
            encomendaDelivery.refUtilizador = doc.refUtilizador;
            encomendaDelivery.Insert();
        }


        /// <summary>
        /// Special account types each have their own posting routine and return straight away, so
        /// bonuses are inserted only on the normal path, including when the document has no
        /// account.
        /// </summary>
        private static IntegracaoResult IntegrarLine(Integracao di, Documento doc, DocumentoLinha line, Plano conta)
        {
            if (doc.Conta != null)
            {
                switch (doc.Conta.Tipo)
                {
                    case ContaTipos.VisitasEstudo:
                        return IntegrarLineVisitasEstudo(di, doc, line, conta);
                    case ContaTipos.Subsidiada:
                        return IntegrarLineSubsidiada(di, doc, line, conta);
                    case ContaTipos.Livro:
                        return IntegrarLineLivro(di, doc, line, conta);
                    case ContaTipos.Artigo:
                        return IntegrarLineArtigoApoio(di, doc, line, conta);
                    case ContaTipos.AutoConsumo:
                        return IntegrarLineAutoConsumo(di, doc, line, conta);
                }
            }

            // Each pending bonus is tied to this line's ID before insert. An Insert result of 0
            // counts as failure and stops the remaining bonuses.
            if (line.Bonificar.Count > 0)
            {
                //adicionar bonificacoes criadas 
                foreach (BonificacaoUtilizadorCC b in line.Bonificar)
                {
                    b.refDocumentoLinha = line.ID;
                    if (b.Insert() == 0)
                        return IntegracaoResult.ErrorMessage(MioResources.Nao_foi_possivel_adicionar_pontos);
                }
            }

            return IntegrarLineNormal(di, doc, line, conta);
        }
        /// <summary>
        /// Debits the given account with the gross total but credits AutoConsumo only with the net
        /// amount; no VAT entry is posted here.
        /// </summary>
        public static IntegracaoResult IntegrarLineAutoConsumo(Integracao di, Documento doc, DocumentoLinha line, Plano conta)
        {
            //de: plano do utilizador (a debitar) (pois da conta do cliente passamos para a conta cliente)
            di.AddCC(conta, doc, line.TotalComIva, false);
            //para: conta contrapartida de consumo
            di.AddCC(MioApplication.SIGE.Params.AutoConsumo, doc, -line.TotalSemIva);
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Example for a line with 100 net and 23 VAT: +123 to the customer account, -100 to the
        /// sales plan, -23 to the VAT plan. When the document's user account belongs to a
        /// non-principal entity of a multi-database setup, and the document is not an
        /// invoice-receipt and the line total is not zero, the customer entry is reversed here. The
        /// gross then moves to the entity's counterpart plan, and the customer entry is recorded in
        /// the other entity's database through AddCCOutraEntidade.
        /// </summary>
        private static IntegracaoResult IntegrarLineNormal(Integracao di, Documento doc, DocumentoLinha line, Plano conta)
        {
            // With a retention the customer is debited the gross minus the retention; Integrar
            // posts the retained part to the retention plan.
            if (line.refRetencaoFonte != 0 && line.RetencaoFonte != null)
                di.AddCC(conta, doc, line.TotalComIva - line.TotalRetencao, false);
            else
                di.AddCC(conta, doc, line.TotalComIva, false);
            di.AddCC(line.Produto.GetPlanoVenda(doc.Conta), doc, -line.TotalSemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(doc.Conta), doc, -line.TotalIva);

            //se a conta for de outra entidade
            if (doc.refUtilizadorConta > 0 && !doc.IsFacturaRecibo && Sige3AppBase.Database.EntidadeActual != null && !Sige3AppBase.Database.EntidadeActual.Principal && line.TotalComIva != 0 && !MioApplication.SIGE.Sistema.Params.MultiEntidadeEmBaseDadosUnica)
            {
                //adicionar a conta do cliente com o movimento inverso
                di.AddCCDescricao(conta, -line.TotalComIva, MioResources.Transf + " " + doc.Descricao);
                //adicionar a contrapartida da entidade do cliente
                di.AddCCDescricao(Plano.GetByID(Sige3AppBase.Database, Sige3AppBase.Database.EntidadeActual.refPlanoContrapartida), line.TotalComIva, MioResources.Transf + " " + doc.Descricao);
                //adicionar a conta do cliente na entidade de destino
                doc.AddCCOutraEntidade(conta, line.TotalComIva, MioResources.Transf + " " + doc.Descricao, Sige3AppBase.Database.EntidadeActual.DatabaseName);
            }

            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Part 2 of the line totals goes to the student's account (the document's account). Part 1
        /// is charged to the user's Utilizador-type account only when positive. Sales and VAT plans
        /// are resolved for whichever account receives each part.
        /// </summary>
        public static IntegracaoResult IntegrarLineVisitasEstudo(Integracao di, Documento doc, DocumentoLinha line, Plano conta)
        {
            UtilizadorConta uc = doc.Conta; //conta do aluno

            //parte dos custos do aluno
            di.AddCC(uc.Plano, doc, line.Total2ComIva);
            di.AddCC(line.Produto.GetPlanoVenda(uc), doc, -line.Total2SemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(uc), doc, -line.Total2Iva);

            //se ouver parte de custos do utilizador, por ex: o livro
            if (line.Total1ComIva > 0)
            {
                // Assumes the document has a user with a Utilizador-type account whenever part 1
                // is positive.
                UtilizadorConta ucu = doc.Utilizador.GetConta(ContaTipos.Utilizador);
                di.AddCC(ucu.Plano, doc, line.Total1ComIva);
                di.AddCC(line.Produto.GetPlanoVenda(ucu), doc, -line.Total1SemIva);
                di.AddCC(line.Produto.GetPlanoVendaIva(ucu), doc, -line.Total1Iva);
            }
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Part 1, when positive, is charged to the user's Utilizador account. Part 2 is always
        /// charged to the document's subsidised account, each part with its own sales and VAT
        /// plans.
        /// </summary>
        public static IntegracaoResult IntegrarLineSubsidiada(Integracao di, Documento doc, DocumentoLinha line, Plano conta)
        {
            UtilizadorConta c;

            //se tem custos directos para o utilizador, ex: para pagamento do almoço
            if (line.Total1ComIva > 0)
            {
                //se o documento for uma nota de credito interna, por exemplo para compensar processamento de vendas que não passaram pela consola da escola
                if (doc.TipoDocumentoTipo == TiposDocumento.NotaCreditoParcial && doc.IntegraVendas)
                {

                    // For internal partial credit notes that integrate sales, part 1 is posted
                    // gross against a single contra account, with no separate sales or VAT split.
                    di.AddCC(doc.Utilizador.GetConta(ContaTipos.Utilizador).Plano, doc, line.Total1ComIva);

                    // Deposit documents use the deposit-sales account; other internal documents
                    // use the internal-documents account.
                    if (doc.IsCaucao)
                    {
                        di.AddCC(MioApplication.SIGE.Params.Contabilidade.ContaVendaCaucoes, doc, -line.Total1ComIva);
                    }
                    else di.AddCC(MioApplication.SIGE.Params.Contabilidade.ContaDocumentosInternos, doc, -line.Total1ComIva);


                    //se a conta for de outra entidade
                    if (doc.refUtilizadorConta > 0 && !doc.IsFacturaRecibo && Sige3AppBase.Database.EntidadeActual != null && !Sige3AppBase.Database.EntidadeActual.Principal && line.TotalComIva != 0 && !MioApplication.SIGE.Sistema.Params.MultiEntidadeEmBaseDadosUnica)
                    {
                        //adicionar a conta do cliente com o movimento inverso
                        di.AddCCDescricao(conta, -line.TotalComIva, Sige3AppBase.Database.EntidadeActual.Nome + " " + doc.Descricao);
                        //adicionar a contrapartida da entidade do cliente
                        di.AddCCDescricao(Plano.GetByID(Sige3AppBase.Database, Sige3AppBase.Database.EntidadeActual.refPlanoContrapartida), line.TotalComIva, Sige3AppBase.Database.EntidadeActual.Nome + " " + doc.Descricao);
                        //adicionar a conta do cliente na entidade de destino
                        doc.AddCCOutraEntidade(conta, line.TotalComIva, Sige3AppBase.Database.EntidadeActual.Nome + " " + doc.Descricao, Sige3AppBase.Database.EntidadeActual.DatabaseName);
                    }
                }
                else
                {
                    c = doc.Utilizador.GetConta(ContaTipos.Utilizador);
                    di.AddCC(c.Plano, doc, line.Total1ComIva);
                    di.AddCC(line.Produto.GetPlanoVenda(c), doc, -line.Total1SemIva);
                    di.AddCC(line.Produto.GetPlanoVendaIva(c), doc, -line.Total1Iva);
                }

            }

            // Runs whether or not part 1 was posted, reusing c for the document's own account.
            c = doc.Conta;
            di.AddCC(c.Plano, doc, line.Total2ComIva);
            di.AddCC(line.Produto.GetPlanoVenda(c), doc, -line.Total2SemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(c), doc, -line.Total2Iva);
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Always posts both parts, part 2 to the document's account and part 1 to the user's
        /// Utilizador account, even when a part is zero.
        /// </summary>
        public static IntegracaoResult IntegrarLineLivro(Integracao di, Documento doc, DocumentoLinha line, Plano conta)
        {
            UtilizadorConta c1 = doc.Conta;
            UtilizadorConta c2 = doc.Utilizador.GetConta(ContaTipos.Utilizador);

            di.AddCC(c1.Plano, doc, line.Total2ComIva);
            di.AddCC(line.Produto.GetPlanoVenda(c1), doc, -line.Total2SemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(c1), doc, -line.Total2Iva);

            di.AddCC(c2.Plano, doc, line.Total1ComIva);
            di.AddCC(line.Produto.GetPlanoVenda(c2), doc, -line.Total1SemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(c2), doc, -line.Total1Iva);
            return IntegracaoResult.Ok();
        }
        /// <summary>
        /// Posts like a normal line but with no retention or cross-entity handling, then records
        /// the support-item output movement.
        /// </summary>
        public static IntegracaoResult IntegrarLineArtigoApoio(Integracao di, Documento doc, DocumentoLinha line, Plano conta)
        {
            di.AddCC(conta, doc, line.TotalComIva);
            di.AddCC(line.Produto.GetPlanoVenda(doc.Conta), doc, -line.TotalSemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(doc.Conta), doc, -line.TotalIva);

            //criar movimento de input e output
            IntegrarArtigoApoioIO(doc, line);
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Posts gross, net and VAT entries against the document's account plans, with no
        /// retention, bonus or cross-entity handling.
        /// </summary>
        public static IntegracaoResult IntegrarLineSuplementos(Integracao di, Documento doc, DocumentoLinha line, Plano conta)
        {
            di.AddCC(conta, doc, line.TotalComIva);
            di.AddCC(line.Produto.GetPlanoVenda(doc.Conta), doc, -line.TotalSemIva);
            di.AddCC(line.Produto.GetPlanoVendaIva(doc.Conta), doc, -line.TotalIva);

            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Cria movimentos de input e output de artigos apoio para os pais
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="line"></param>
        public static void IntegrarArtigoApoioIO(Documento doc, DocumentoLinha line)
        {
            // Each guard returns silently. Only Artigo-type accounts with a product and a non-zero
            // quantity produce a movement.
            if (doc == null) 
                return;
            if (doc.Conta == null) 
                return;
            if (doc.Conta.Tipo != ContaTipos.Artigo) 
                return;
            if (line.Produto == null) 
                return;
            if (line.Quant == 0) 
                return;

            ArtigoApoioIO.InsertOut(doc.Database, doc, line);
        }

        /// <summary>
        /// Posts stock outputs. A composite product is expanded recursively into its components,
        /// and only non-composite products go through the result-checked AddIO path.
        /// </summary>
        public static Result IntegrarStock(Documento doc, DocumentoLinha line, Produto prod, double quant, bool constituinte=false)
        {
            Result r;

            if (prod.IsComposto)
            {
                // The composite's own output is recorded only when the line's product is a plain
                // Produto type, and its result is not checked.
                if (line.Produto.Tipo == ProdutoTipos.Produto)
                    prod.AddIO(doc, line, ProdutoIOTipo.Saida, quant);

                // Component quantity is the parent quantity times the component's quantity per
                // unit. Example: 3 composites with a component quantity of 2 give an output of 6
                // for that component; nested composites multiply again.
                for (int i = 0; i < prod.Componentes.Count; i++)
                {
                    //variavel no registo de M
                    r = IntegrarStock(doc, line, prod.Componentes[i].Componente, quant * prod.Componentes[i].Quant,true);
                    if (r.NotOk)
                        return r;
                }
            }
            else
            {
                // Components reached through recursion pass the product's average cost price to
                // AddIO; top-level products use the plain overload.
                if (constituinte)
                    r = prod.AddIO(doc, line, ProdutoIOTipo.Saida, quant, prod.PrecoMedioCusto);
                else
                    r = prod.AddIO(doc, line, ProdutoIOTipo.Saida, quant);
                // The menu-agenda output is added before the product's result is checked, so it is
                // recorded even when the product output fails.
                if (line.MenuAgenda != null)
                {
                    line.MenuAgenda.AddIO(doc, line, ProdutoIOTipo.Saida, quant);
                }
                if (r.NotOk)
                    return r;
            }

            return Result.NewOk();
        }

        /// <summary>
        /// Creates meal bookings, one call per working day, using the per-day quantity.
        /// </summary>
        public static IntegracaoResult IntegarMarcacao(Documento doc, DocumentoLinha line)
        {
            if (line.Marcacao == null || !line.Marcacao.Active)
                return IntegracaoResult.Ok();

            //primeiro validar se existem dias uteis no Proudto Marcacao, se não dar erro
            if (line.Marcacao.DiasUteis.Count == 0)
            {
                MioApplicationBase.Log("Marcacao > sem dias Uteis ");
                return IntegracaoResult.Linha_MarcacaoQuantidadeErrada();
            }

            // Daily-single units book 1 per day. Otherwise the line quantity is divided by the
            // working-day count and truncated. Example: 10 over 5 days books 2 per day; 7 over 5
            // books 1 per day.
            int quant = 0;
            if (line.Unidade == "UnicaDiaria")
                quant = 1;
            else
                quant = (int)(line.Quant / line.Marcacao.DiasUteis.Count);

            // The switch runs once per working day; types other than the three meal types create
            // nothing.
            for (int i = 0; i < line.Marcacao.DiasUteis.Count; i++)
            {

                switch (line.Produto.Tipo)
                {
                    case ProdutoTipos.Produto:
                        break;
                    case ProdutoTipos.RefeicaoClassica:                    
                    case ProdutoTipos.MarcacaoExterna:
                    case ProdutoTipos.PasseMensalRefeicoes:
                        //Apenas se o utilizador no tem ferias
                        if (line.Utilizador != null && line.Utilizador.Ferias != null && !MioApplication.SIGE.Params.RefeicaoMarcarEmFerias)
                            //se a marcacao é só de um dia e esse dia e ferias, e nos no deixamos
                            if (line.Marcacao.Inicio == line.Marcacao.Fim && line.Utilizador.Ferias.IsFerias(line.Marcacao.Inicio))
                            {
                                MioApplicationBase.Log("ERRO ao marcar: " + line.Descricao + " - " + line.Marcacao.Inicio);
                                return IntegracaoResult.ImpossivelMarcarEmFeriasOuFeriado();
                            }
                        // The vacation check only rejects single-day bookings on a vacation day,
                        // and only when the school parameter forbids booking during vacations.
                        // Multi-day bookings are still added for every working day in the list.
                        Refeicao.AddMarcacao(line, line.Marcacao.DiasUteis[i], quant, RefeicaoOrigem.Venda);
                        break;                    
                    case ProdutoTipos.MarcacaoInterna:
                        break;
                }
            }
            return IntegracaoResult.Ok();


        }

        // metodo para integrar no bus, na venda do documento
        public static IntegracaoResult IntegarBus(Documento doc, DocumentoLinha line)
        {

            // Pass lines add a pass through the line's bus period, and ticket lines add a ticket
            // through the line's product; both return the resulting IntegracaoResult.
            switch (line.Produto.Tipo)
            {
                case ProdutoTipos.PasseMensalBus:

                    return line.Business.GetBusPeriodoPasse().GetBusiness().AddPasse(doc, line);


                case ProdutoTipos.BilheteBus:

                    return line.Business.GetProduto().GetBusiness().AddBilhete(doc, line);
            }

            return IntegracaoResult.Ok();
        }


        /// <summary>
        /// Pre-paid parking lines record a payment against the product's pre-paid parking for the
        /// document's user.
        /// </summary>
        public static IntegracaoResult IntegarParquePre(Documento doc, DocumentoLinha line)
        {

            switch (line.Produto.Tipo)
            {
                case ProdutoTipos.ParquePagamentoPre:
                    return line.Produto.ParquePrePago.InsertPagamento(doc.refUtilizador, line);
            }
            return IntegracaoResult.Ok();
        }
        /// <summary>
        /// Post-paid parking lines need the parking access attached to the line; the payment is
        /// recorded with the document date.
        /// </summary>
        public static IntegracaoResult IntegarParquePos(Documento doc, DocumentoLinha line)
        {

            switch (line.Produto.Tipo)
            {
                case ProdutoTipos.ParquePagamentoPos:
                    // A post-paid parking line without an access record fails the posting.
                    if (line.AcessoParque == null)
                        return IntegracaoResult.Linha_ParquePosPago();
                    return line.AcessoParque.InsertPagamento((ItblDocumentoLinha)line, doc.Data);
            }
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Always Ok; no reversal checks are made.
        /// </summary>
        internal static IntegracaoResult CanDesintegrar(Documento doc)
        {
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Reverses the ledger postings and then the stock postings through the database provider,
        /// keyed by the document ID, and reports Ok without checking either call.
        /// </summary>
        internal static IntegracaoResult Desintegrar(Documento doc)
        {
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);
            doc.Database.PropertiesProvider.Documento_DesintegraStock(doc.DocumentoID);
            return IntegracaoResult.Ok();
        }
    }
}
