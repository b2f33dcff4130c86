/*
 * Reverses a customer sale document against the document it annuls. CanIntegrar checks each line
 * by type before asking EntregaIncrementalList whether the reversal is allowed. Integrar then
 * decides whether stock is returned from a stored property of the origin document and stamps the
 * origin as annulled. For each line it posts opposite-sign entries through Integracao.AddCC,
 * returns stock, cancels meal bookings, orders, bus and parking items, and finally annuls passes
 * and incremental deliveries. Desintegracao only clears the integration, and IntegrarApenasContas
 * posts accounts and stock entries without the booking side effects.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.EntregaIncrementals;
using QuabeLor.Business.Pendentes.Vendas;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Compostos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Senhas;
using QuabeLor.Business.Taxes;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.ArtigosApoio;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Data;
using QuabeLor.Utils;
using QuabeLor.Business.Config;
using QuabeLor;
using QuabeLor.BusinessLayer.IOs;

namespace QuabeLor.Business.Documentos.Integracoes
{
	/// <summary>
	/// Integra um documento de extorno de venda a cliente
	/// </summary>
	internal class FacturaClienteExtorno
	{
		#region Integração
		/// <summary>
		/// Valida se é possível integrar o documento
		/// </summary>
		internal static IntegracaoResult CanIntegrar(Documento doc, Documento docorigem) {
			// A third party without an account is rejected up front, because every posting that
			// falls back to Terceiro.Conta would otherwise have no plan.
			if (doc.Terceiro != null && doc.Terceiro.Conta == null) return IntegracaoResult.TerceiroContaNull();

			IntegracaoResult nintegr = null;
					
			// The first failing line stops validation, so the result names only that line's
			// problem; lines that pass leave nintegr holding their own OK result.
			for (int entrlin = 0; entrlin < doc.Linhas.Count; entrlin++) {
				DocumentoLinha line = doc.Linhas[entrlin];
				switch (line.Tipo) {
					//---------------- Venda Produto ----------------
					case DocumentoLinhaTipos.Normal:
						if (line.Produto == null) return IntegracaoResult.Linha_ProdutoNull();
						// A product needs a VAT code, and when the school is set as exempt the
						// code must itself be of the exempt kind.
						if (line.Produto.Iva == null || ((line.Produto.Iva.CodigoTipo != QuabeLor.Business.Taxes.IVA.IvaTipoCodigoTipos.Isenta) && (Escola.Get(null).Isento)))
							return IntegracaoResult.ProdutoComIvaMalConfigurado();
						// Both the sales-return plan and the VAT plan are resolved against
						// doc.Conta, the same call IntegrarLineNormal later posts to.
						if (line.Produto.GetPlanoVendaDev(doc.Conta) == null) return IntegracaoResult.Linha_ProdutoContaVendasDevolucaoNull();
						if (line.Produto.GetPlanoVendaIva(doc.Conta) == null) return IntegracaoResult.Linha_ProdutoContaVendasIvaNull();
						nintegr = CanIntegarMarcacao(doc, line, docorigem);
						if (!nintegr.IsOk()) return nintegr;
						break;
					//---------------- Consulta ----------------
					case DocumentoLinhaTipos.Consulta:
						nintegr = IntegracaoUtils.CanIntegrarComCaixa(doc, null);
						if (!nintegr.IsOk()) return nintegr;
						break;
					//---------------- Comentario ----------------
					case DocumentoLinhaTipos.Comentario:
						break;
					//---------------- Portes ----------------
					case DocumentoLinhaTipos.Portes:
						break;
					//---------------- Despesas ----------------
					case DocumentoLinhaTipos.Despesas:
						break;
					//---------------- Medicações ----------------
					case DocumentoLinhaTipos.Medicacoes:
						break;
					//----------------,Pagamento ------------
					case DocumentoLinhaTipos.Pagamento:
						// Payment lines are not accepted in a reversal document, and any type not
						// listed is refused as unknown.
						return IntegracaoResult.LinhaTipoInconsistente();
					//---------------- Outros Tipos Desconhecido ----------------
					default:
						return IntegracaoResult.LinhaTipoDesconhecido();
				}//switch
			}
			// The incremental-delivery check runs only after every line passed, and its result is
			// the one returned.
			nintegr = EntregaIncrementalList.CanExtornar(doc, docorigem);
			if (!nintegr.IsOk()) return nintegr;

			return nintegr;
		}

		public static IntegracaoResult CanIntegarMarcacao(Documento doc, DocumentoLinha line, Documento docOrigem) {
			// Checks that a line's meal or access booking can still be undone; a line without a
			// booking always passes.
			int quantErerrada = 0;
			int marcacoesFeitas = 0;
			if (line.Marcacao == null) return IntegracaoResult.Ok();
			if (line.Produto != null && line.Produto.Tipo == ProdutoTipos.Refeicoes && line.MarcacaoActiva) {
				if (line.Marcacao.Periodo == null) return IntegracaoResult.Linha_MarcacaoPeriodoNull();
				if (line.Marcacao.Refeicoes == null) return IntegracaoResult.Linha_MarcacaoRefeicoesNull();

				// For automatic bookings the remaining balance must be non-zero and at least as
				// large as the number of working days being reversed.
				if (line.Marcacao.MarcacaoAutomatica) {
					marcacoesFeitas += line.Marcacao.GetMarcacoesQuant();
					if (marcacoesFeitas > 0) {
						quantErerrada += line.Marcacao.GetSaldoMarcacao();
						if (quantErerrada == 0) return IntegracaoResult.Linha_MarcacaoConsumida();
						if (line.Marcacao.DiasUteis.Count > quantErerrada) return IntegracaoResult.Linha_QuantidadeErrada();
					}
				}

				// Outside the single-daily unit, the quantity must either equal the number of
				// working days or, when the user may take several meals, be an exact multiple of
				// it: 5 days with Quant 10 passes (10/5 equals 10.0/5), but Quant 7 fails because
				// integer division gives 1 and real division gives 1.4.
				if (line.Unidade != "UnicaDiaria")
					if (line.Marcacao.DiasUteis.Count != line.Quant && ((line.Marcacao.Utilizador != null && !line.Marcacao.Utilizador.RefeicoesMultiplas) || (int)line.Quant / line.Marcacao.DiasUteis.Count != line.Quant / line.Marcacao.DiasUteis.Count))
						return IntegracaoResult.Linha_MarcacaoQuantidadeErradaAnulacao();
			}

			// Access products only need checks when the booking was automatic; manual ones have
			// nothing to undo.
			if (line.Produto != null && (line.Produto.Tipo == ProdutoTipos.Acessos || line.Produto.Tipo == ProdutoTipos.RegraAcessos)) {
				// se não é automatica, não há nada para fazer na marcação.
				if (!line.Marcacao.MarcacaoAutomatica) return IntegracaoResult.Ok();

				if (line.Marcacao.Utilizador == null) return IntegracaoResult.Linha_MarcacaoUtilizadorNull();
				if (line.Marcacao.Prolongamentos == null) return IntegracaoResult.Linha_MarcacaoRefeicoesNull();
			}

			return IntegracaoResult.Ok();
		}

		internal static IntegracaoResult Integrar(Integracao di, Documento doc, Documento docorigem) {
			Plano conta;
			bool integraStockIO = false;
			// The stored property is DBNull or a long, and stock is returned only when that value
			// is above zero; with no origin document stock is always returned.
			if (docorigem == null || docorigem == null) integraStockIO = true; else {
				object integraStock = Sige3AppBase.Database.PropertiesProvider.IntegraStockDevolucao(docorigem == null ? 0 : docorigem.ID);
				if (integraStock == DBNull.Value) integraStockIO = false;
				else if ((long)integraStock > 0) integraStockIO = true;
				else integraStockIO = false;
			}

			// The origin is marked as annulled and saved before any line is processed, so it is
			// already stamped if a later step returns a failure.
			if (docorigem != null) {
				docorigem.DataAnulacao = Sige3AppBase.Now;
				docorigem.Update();
			}

			for (int entrlin = 0; entrlin < doc.Linhas.Count; entrlin++) {
				DocumentoLinha line = doc.Linhas[entrlin];
				IntegracaoResult nintegr;

				switch (line.Tipo) {
					//---------------- Venda Produto ----------------
					case DocumentoLinhaTipos.Normal:
						// The account plan comes from the document's user account when there is
						// one, otherwise from the third party; with neither, integration stops.
						if (doc.Conta != null)
							nintegr = IntegrarLine(di, doc, line, doc.Conta.Plano);
						else if (doc.Terceiro != null)
							nintegr = IntegrarLine(di, doc, line, doc.Terceiro.Conta);
						else return IntegracaoResult.TerceiroNull();
						if (integraStockIO) IntegrarStock(doc, line, line.Produto, line.Quant);
						
						// nintegr is overwritten by the booking result here, so this is the result
						// tested after the order step below.
						nintegr = IntegarMarcacao(doc, line, docorigem);

						IntegrarEncomenda(doc, line, line.Produto, line.Quant);

						if (!nintegr.IsOk()) return nintegr;
						// Bus, post-paid parking and pre-paid parking cancellations run only with
						// an origin document and use the origin line matched to this one.
						if (docorigem != null) nintegr = IntegarBus(docorigem.getLineByNewBus(line));
						if (!nintegr.IsOk()) return nintegr;
						if (docorigem != null) nintegr = IntegarParquePos(docorigem.getLineByNewParque(line));
						if (!nintegr.IsOk()) return nintegr;
						if (docorigem != null) nintegr = IntegarParquePre(docorigem.getLineByNewParque(line));
						if (!nintegr.IsOk()) return nintegr;
						break;
					case DocumentoLinhaTipos.Consulta:
						nintegr = IntegracaoUtils.IntegrarComCaixa(di, doc, null, 0, null);
						if (!nintegr.IsOk()) return nintegr;
						break;
					//----------------,Comentario ------------
					case DocumentoLinhaTipos.Comentario:
						// Comment lines carry a value: the price goes to the user's or third
						// party's plan and its negation to the line's plan, or to the advances
						// plan when none is set.
						if (doc.refUtilizadorConta > 0 && doc.Utilizador != null && doc.Utilizador.GetConta() != null) conta = doc.Utilizador.GetConta().Plano;
						else if (doc.Terceiro != null && doc.Terceiro.Conta != null) conta = doc.Terceiro.Conta;
						else conta = null;
						di.AddCC(conta, doc, line.PrecoUnitario, false);
						if (line.Plano == null) di.AddCC(MioApplication.SIGE.Params.AdiatamentosUtilizadores, doc, -line.PrecoUnitario);
						else di.AddCC(line.Plano, doc, -line.PrecoUnitario);
						break;
					//----------------,Portes ------------
					case DocumentoLinhaTipos.Portes:
						break;
					//----------------,Despesas ------------
					case DocumentoLinhaTipos.Despesas:
						// Expense lines post the negated price to the user account and the
						// positive price to the configured line-value plan.
						if (doc.refUtilizadorConta > 0 && doc.Utilizador != null && doc.Utilizador.GetConta() != null) conta = doc.Utilizador.GetConta().Plano;
						else conta = null;
						di.AddCC(conta, doc, -line.PrecoUnitario, false);
						di.AddCC(MioApplication.SIGE.Params.PlanoLinhasValor, doc, line.PrecoUnitario);
						break;
					//----------------,Medicações ------------
					case DocumentoLinhaTipos.Medicacoes:
						if (doc.refUtilizadorConta > 0 && doc.Utilizador != null && doc.Utilizador.GetConta() != null) conta = doc.Utilizador.GetConta().Plano;
						else if (doc.Terceiro != null && doc.Terceiro.Conta != null) conta = doc.Terceiro.Conta;
						else conta = null;
						di.AddCC(conta, doc, line.PrecoUnitario, false);
						if (line.Plano == null) di.AddCC(MioApplication.SIGE.Params.DescontosFinanceiros, doc, -line.PrecoUnitario);
						else di.AddCC(line.Plano, doc, -line.PrecoUnitario);
						break;
					//----------------,Pagamento ------------
					case DocumentoLinhaTipos.Pagamento:
						break;
					//---------------- Outros Tipos Desconhecido ----------------
					default:
						break;
				}//switch

				// Withholding tax is posted after every line, whatever its type, as the negated
				// retention total on the retention's plan.
				if (line.refRetencaoFonte != 0 && line.RetencaoFonte != null)
					di.AddCC(line.RetencaoFonte.Plano, doc, -line.TotalRetencao);
			}
			
			// Passes are annulled before incremental deliveries, and a failure in either returns
			// NaoPodeAnularSenha.
			if (!Senhas.SenhaList.Anular(docorigem)) {
                return IntegracaoResult.NaoPodeAnularSenha();
            }

			if (EntregaIncrementalList.Anular(doc, docorigem))
				return IntegracaoResult.Ok();
			else
				return IntegracaoResult.NaoPodeAnularSenha();
		}

		/// <summary>
		/// Returns stock as Devolucao movements, recursing through composite products; a
		/// component's quantity is the line quantity times its share, so returning 2 kits of 3
		/// units each gives 6 units.
		/// </summary>
		public static Result IntegrarStock(Documento doc, DocumentoLinha line, Produto prod, double quant, bool constituinte = false) {
			if (prod.IsComposto) {
				// The composite itself gets a movement only when the line's product, not the
				// current recursive one, is of the Normal type.
				if (line.Produto.Tipo == ProdutoTipos.Normal) prod.AddIO(doc, line, ProdutoIOTipo.Devolucao, quant);//add factor de conversao
				for (int lineid = 0; lineid < prod.Componentes.Count; lineid++) {
					Result res = IntegrarStock(doc, line, prod.Componentes[lineid].Componente, quant * prod.Componentes[lineid].Quant, true);
					if (res.NotOk) return res;
				}
			} else {
				Result res;
				// Components are valued at their average cost, while a top-level product uses
				// AddIO's own pricing.
				if (constituinte) res = prod.AddIO(doc, line, ProdutoIOTipo.Devolucao, quant, prod.PrecoMedioCusto);
				else res = prod.AddIO(doc, line, ProdutoIOTipo.Devolucao, quant);
				if (res.NotOk) return res;
			}
			return Result.NewOk();
		}

		public static IntegracaoResult IntegarBus(DocumentoLinha line) {
			// Fails with ExtornoNull when no bus cancellation could be added for the origin line.
			if (VendaPendenteBUSList.AddCancel(line)) return IntegracaoResult.Ok();
			else return IntegracaoResult.ExtornoNull();
		}

		public static void IntegrarEncomenda(Documento doc, DocumentoLinha line, Produto produto, double p) {
			// Lines not tied to an order leave no delivery record; otherwise a delivery with the
			// negated quantity is inserted, with any fraction dropped by the int cast.
			if (line.refEncomendaOrder == 0) return;
			QuabeLor.Sige3.Data.tblEncomendaDeliver encomendaDeliver = new QuabeLor.Sige3.Data.tblEncomendaDeliver(doc.Database);
			encomendaDeliver.refEncomendaOrder = line.refEncomendaOrder;
			encomendaDeliver.Quant = -(int)line.Quant;
			encomendaDeliver.refDocumentoLinha = line.ID;
			encomendaDeliver.refUtilizador = doc.refUtilizador;
			encomendaDeliver.Insert();
		}

		/// <summary>
		/// Picks the posting rule from the type of the document's user account, using the normal
		/// rule when there is no such account or its type is not listed.
		/// </summary>
		public static IntegracaoResult IntegrarLine(Integracao di, Documento doc, DocumentoLinha line, Plano conta) {
			if (doc.Conta == null) return IntegrarLineNormal(di, doc, line, conta);

			switch (doc.Conta.Tipo) {
				case ContaTipos.VisitasEstudo:
					return IntegrarLineVisitasEstudo(di, doc, line, conta);
				case ContaTipos.AutoConsumo:
					return IntegrarLineAutoConsumo(di, doc, line, conta);
				case ContaTipos.Subsidio:
					return IntegrarLineSubsidiada(di, doc, line, conta);
				case ContaTipos.Livros:
					return IntegrarLineLivros(di, doc, line, conta);
				case ContaTipos.ArtigoApoio:
					return IntegrarLineArtigoApoio(di, doc, line, conta);
			}
			return IntegrarLineNormal(di, doc, line, conta);
		}

		/// <summary>
		/// Self-consumption posts the negated gross total to the account and only the net total to
		/// the self-consumption plan.
		/// </summary>
		public static IntegracaoResult IntegrarLineAutoConsumo(Integracao di, Documento doc, DocumentoLinha line, Plano conta) {
			di.AddCC(conta, doc, -line.TotalComIva);
			di.AddCC(MioApplication.SIGE.Params.AutoConsumo, doc, line.TotalSemIva);
			return IntegracaoResult.Ok();
		}

		public static IntegracaoResult IntegrarLineNormal(Integracao di, Documento doc, DocumentoLinha line, Plano conta) {
			if (line.Tipo == DocumentoLinhaTipos.Despesas) {
				di.AddCC(conta, doc, -line.TotalComIva);
				di.AddCC(conta, doc, -line.TotalComIva);
				return IntegracaoResult.Ok();
			} else {
                // With withholding tax the customer posting is reduced by the retention, which is
                // posted separately after the line.
                if (line.refRetencaoFonte != 0 && line.RetencaoFonte!=null) {//subtraimos o montante da Retenção Fonte
                    di.AddCC(conta, doc, -line.TotalComIva + line.TotalRetencao);
                } else di.AddCC(conta, doc, -line.TotalComIva);//Tudo Normal

				// The account gets the negated gross and the two plans the positive net and VAT,
				// so with gross 123, net 100 and VAT 23 the entries sum to zero.
				di.AddCC(line.Produto.GetPlanoVendaDev(doc.Conta), doc, line.TotalSemIva);
				di.AddCC(line.Produto.GetPlanoVendaIva(doc.Conta), doc, line.TotalIva);

				// When a user-account document that is not an invoice-receipt is issued by a
				// non-principal entity with its own database, the customer posting is reversed
				// here, moved to the entity's counterpart plan and recorded in the other entity's
				// database.
				if (doc.refUtilizadorConta > 0 && !doc.IsFacturaRecibo && Sige3AppBase.Database.EntidadeActual != null && !Sige3AppBase.Database.EntidadeActual.Principal && line.TotalComIva != 0 && !MioApplication.SIGE.Sistema.Params.MultiEntidadeEmBaseDadosUnica) {
					di.AddCCDescricao(conta, line.TotalComIva, Sige3AppBase.Database.EntidadeActual.Nome + " " + doc.Descricao);
					di.AddCCDescricao(Plano.GetByID(Sige3AppBase.Database, Sige3AppBase.Database.EntidadeActual.refPlanoContrapartida), -line.TotalComIva, Sige3AppBase.Database.EntidadeActual.Nome + " " + doc.Descricao);
					doc.AddCCOutraEntidade(conta, -line.TotalComIva, Sige3AppBase.Database.EntidadeActual.Nome + " " + doc.Descricao, Sige3AppBase.Database.EntidadeActual.DatabaseName);
				}
				return IntegracaoResult.Ok();
			}
		}

		/// <summary>
		/// Inactive study-visit settings fall back to the normal rule; otherwise the share in
		/// Total2 goes to the document's account and any positive Total1 share to the user's Normal
		/// account.
		/// </summary>
		public static IntegracaoResult IntegrarLineVisitasEstudo(Integracao di, Documento doc, DocumentoLinha line, Plano conta) {
			if (!line.Produto.VisitaEstudo.Active)
				return IntegrarLineNormal(di, doc, line, conta);

			UtilizadorConta conta2 = doc.Conta;//conta dos 2 contos
			di.AddCC(conta2.Plano, doc, -line.Total2ComIva);
			di.AddCC(line.Produto.GetPlanoVendaDev(conta2), doc, line.Total2SemIva);
			di.AddCC(line.Produto.GetPlanoVendaIva(conta2), doc, line.Total2Iva);

			if (line.Total1ComIva > 0) {
				UtilizadorConta conta1 = doc.Utilizador.GetConta(ContaTipos.Normal);//conta dos 1 contos
				di.AddCC(conta1.Plano, doc, -line.Total1ComIva);
				di.AddCC(line.Produto.GetPlanoVendaDev(conta1), doc, line.Total1SemIva);
				di.AddCC(line.Produto.GetPlanoVendaIva(conta1), doc, line.Total1Iva);
			}
			return IntegracaoResult.Ok();
		}

		/// <summary>
		/// Same split as study visits, switched on by the product's subsidy settings.
		/// </summary>
		public static IntegracaoResult IntegrarLineSubsidiada(Integracao di, Documento doc, DocumentoLinha line, Plano conta) {
			if (!line.Produto.Subsidio.Active)
				return IntegrarLineNormal(di, doc, line, conta);

			UtilizadorConta conta2 = doc.Conta;//conta dos 2 contos
			di.AddCC(conta2.Plano, doc, -line.Total2ComIva);
			di.AddCC(line.Produto.GetPlanoVendaDev(conta2), doc, line.Total2SemIva);
			di.AddCC(line.Produto.GetPlanoVendaIva(conta2), doc, line.Total2Iva);

			if (line.Total1ComIva > 0) {
				UtilizadorConta conta1 = doc.Utilizador.GetConta(ContaTipos.Normal);//conta dos 1 contos
				di.AddCC(conta1.Plano, doc, -line.Total1ComIva);
				di.AddCC(line.Produto.GetPlanoVendaDev(conta1), doc, line.Total1SemIva);
				di.AddCC(line.Produto.GetPlanoVendaIva(conta1), doc, line.Total1Iva);
			}
			return IntegracaoResult.Ok();
		}

		/// <summary>
		/// Books always post both shares, including a zero Total1 share to the user's Normal
		/// account.
		/// </summary>
		public static IntegracaoResult IntegrarLineLivros(Integracao di, Documento doc, DocumentoLinha line, Plano conta) {
			if (!line.Produto.Livro.Active)
				return IntegrarLineNormal(di, doc, line, conta);

			UtilizadorConta conta2 = doc.Conta;//conta dos 2 contos
			UtilizadorConta conta1 = doc.Utilizador.GetConta(ContaTipos.Normal);//conta dos 1 contos
			di.AddCC(conta2.Plano, doc, -line.Total2ComIva);
			di.AddCC(line.Produto.GetPlanoVendaDev(conta2), doc, line.Total2SemIva);
			di.AddCC(line.Produto.GetPlanoVendaIva(conta2), doc, line.Total2Iva);
			di.AddCC(conta1.Plano, doc, -line.Total1ComIva);
			di.AddCC(line.Produto.GetPlanoVendaDev(conta1), doc, line.Total1SemIva);
			di.AddCC(line.Produto.GetPlanoVendaIva(conta1), doc, line.Total1Iva);
			return IntegracaoResult.Ok();
		}

		/// <summary>
		/// Posts like a normal line without the retention and multi-entity steps, then records the
		/// support-item movement.
		/// </summary>
		public static IntegracaoResult IntegrarLineArtigoApoio(Integracao di, Documento doc, DocumentoLinha line, Plano conta) {
			di.AddCC(conta, doc, -line.TotalComIva);
			di.AddCC(line.Produto.GetPlanoVendaDev(doc.Conta), doc, line.TotalSemIva);
			di.AddCC(line.Produto.GetPlanoVendaIva(doc.Conta), doc, line.TotalIva);
			IntegrarArtigoApoioIO(doc, line);
			return IntegracaoResult.Ok();
		}

		public static void IntegrarArtigoApoioIO(Documento doc, DocumentoLinha line) {
			// The movement is written only for a support-item account, a known product and a
			// non-zero quantity.
			if (doc == null) return;
			if (doc.Conta == null) return;
			if (doc.Conta.Tipo != ContaTipos.ArtigoApoio) return;
			if (line.Produto == null) return;
			if (line.Quant == 0) return;

			ArtigoApoioIO.InsertIn(doc.Database, doc, line);
		}

		/// <summary>
		/// Post-paid parking goes through AcessoParqueList and pre-paid through
		/// AcessoRegraUtilizador; either returns ExtornoNull when nothing could be cancelled.
		/// </summary>
		public static IntegracaoResult IntegarParquePos(DocumentoLinha line) {
			if (QuabeLor.Business.ControloAcessos.AcessoParqueList.AddCancelPagamento(line)) return IntegracaoResult.Ok();
			else return IntegracaoResult.ExtornoNull();
		}

		public static IntegracaoResult IntegarParquePre(DocumentoLinha line) {
			if (QuabeLor.Business.ControloAcessos.AcessoRegraUtilizador.AddCancelPagamento(line)) return IntegracaoResult.Ok();
			else return IntegracaoResult.ExtornoNull();
		}

		public static IntegracaoResult IntegarMarcacao(Documento doc, DocumentoLinha line, Documento docOrigem) {
			if (line.Produto.Tipo == ProdutoTipos.Refeicoes) {
				if (line.Marcacao == null || !line.Marcacao.Active) return IntegracaoResult.Ok();

				// Meals per day are 1 for the single-daily unit, otherwise the quantity split
				// across working days, so Quant 10 over 5 days cancels 2 a day.
				int quant = 0;
				if (line.Unidade == "UnicaDiaria") quant = 1;
				else quant = (int)line.Quant / line.Marcacao.DiasUteis.Count;

				for (int id = 0; id < line.Marcacao.DiasUteis.Count; id++) {
					Refeicao.AddCancel(line, line.Marcacao.DiasUteis[id], quant, docOrigem, RefeicaoOrigem.Normal);
				}
			}
			else if (line.Produto != null && (line.Produto.Tipo == ProdutoTipos.Acessos || line.Produto.Tipo == ProdutoTipos.RegraAcessos) && line.Marcacao != null && line.Marcacao.MarcacaoAutomatica) {
				for (int id = 0; id < line.Marcacao.Prolongamentos.Count; id++) line.Marcacao.Prolongamentos[id].Delete();
			}
			return IntegracaoResult.Ok();
		}

		/// <summary>
		/// Always allows desintegration, unlike the cash-based documents that refuse once the cash
		/// is closed.
		/// </summary>
		public static IntegracaoResult CanDesintegrar(Documento doc) {
			return IntegracaoResult.Ok();
		}

		public static IntegracaoResult Desintegracao(Documento doc) {
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);
            return IntegracaoResult.Ok();
		}

		public static IntegracaoResult IntegrarApenasContas(Integracao di, Documento doc) {
			// Documents for the public customer, or with no third party, post the total to the
			// cash plan instead of a customer account.
			if (MioApplication.SIGE.Params.ClientePublico != null && (doc.Terceiro == null || doc.Terceiro.ID == MioApplication.SIGE.Params.ClientePublico.ID))
				di.AddCC(MioApplication.SIGE.Params.Caixa, doc, -doc.Totais.TotalComIva);
			else
				di.AddCC(doc.Terceiro.Conta, doc, -doc.Totais.TotalComIva);
			for (int lineid = 0; lineid < doc.Linhas.Count; lineid++) {
				DocumentoLinha line = doc.Linhas[lineid];
				switch (line.Tipo) {
					case DocumentoLinhaTipos.Normal:
						di.AddCC(line.Produto.GetPlanoVendaDev(doc.Conta), doc, line.TotalSemIva);
						di.AddCC(line.Produto.GetPlanoVendaIva(doc.Conta), doc, line.TotalIva);
						// Stock is added as Entrada movements here, not the Devolucao type used by
						// IntegrarStock.
						line.Produto.AddIO(doc, line, ProdutoIOTipo.Entrada);
						break;
					case DocumentoLinhaTipos.Comentario:
						break;
					case DocumentoLinhaTipos.Portes:
						break;
					case DocumentoLinhaTipos.Despesas:
						break;
					case DocumentoLinhaTipos.Medicacoes:
						break;
					case DocumentoLinhaTipos.Pagamento:
						break;
				}
			}
			return IntegracaoResult.Ok();
		}
		#endregion
	}
}
