/*
 * Reverses ("extorna") a stored document by building, inserting and integrating a new document
 * that points back to it. The public entry point wraps the original in a DocExtorno, rejects it if
 * its type is unknown or it is already reversed, and picks one builder by document type. Every
 * builder copies header data and either the lines or a single value line, then calls
 * InsertAndIntegrate. Database transactions run through the StartTransactionIfStartedByMe,
 * CommitIfStartedByMe and RollbackIfStartedByMe calls, keyed by the TransStart flag; inner steps
 * get false so the outermost caller decides the commit. The SIGE2 import path and the Restituir
 * path use their own narrower type lists.
 */
using QuabeLor.Business.Bonificacoes;
using QuabeLor.Business.Documentos.Recibos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Licences;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types.Enums;
using NLog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;


namespace QuabeLor.Business.Documentos.Extornos{
    /// <summary>
    /// Short-lived helper. The static Extornar, ExtornarSIGE2 and Restituir methods each create one
    /// instance around the document to reverse, and every private builder reads its data from that
    /// document.
    /// </summary>
    public class DocExtorno {
        /// <summary>
        /// The document being reversed. It is only read, never changed here; each new document
        /// stores its ID in refDocumentoExtorno.
        /// </summary>
        private Documento _doc;
        public DocExtorno(Documento doc){
            _doc = doc;
        }



        #region Carregamento

            /// <summary>
            /// Verifica se extorna um documento por novo carregamento, ou por devolução ao cliente.
            /// </summary>
            /// <param name="TransStart"></param>
            /// <param name="doc"></param>
            /// <param name="data">Data do Documento a ser criado..</param>
            /// <param name="testaSaldo"></param>
            /// <param name="dp"></param>
            private ExtornoResult Carregamento(bool TransStart, out Documento doc, DateTime data, bool testaSaldo, DocumentoPagamentoList dp){
                // doc is an out parameter, so it must be set before the early returns; a failed
                // balance or series check returns with doc null.
                doc = null;
                // Refuses the reversal when spendable balance plus credit limit can't cover the
                // total. Example: SaldoInv 20, LimiteCredito 10, TotalComIva 50 gives 30 < 50, so
                // SaldoInsuficiente is returned. When testaSaldo is false the check is skipped.
                if (testaSaldo && (_doc.Conta.SaldoInv + _doc.Utilizador.LimiteCredito) < _doc.Totais.TotalComIva)
                    return ExtornoResult.SaldoInsuficiente();

                // The numbering series depends on the date of the new document, so a missing
                // series for that date stops the reversal before anything is built.
                TipoDocumentoSerie serie = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.Carregamento);

                if (serie == null)
                    return ExtornoResult.FaltaConfigurarSerie();

                // The new document uses the same database object as the original.
                doc = new Documento(_doc.Database);

                if(dp != null)
                    doc.Pagamentos.AddRange(dp);

                // FillUtilizador sets the series, date and account; the reference fields below are
                // set after it so they apply to the new document as filled.
                doc.FillUtilizador(serie, data ,_doc.Conta);
                // This back-reference is what Extornar later checks through refDocumentoExtorno >
                // 0 to reject a second reversal of a document.
                doc.refDocumentoExtorno = _doc.ID;
                doc.refCentroCusto = _doc.refCentroCusto;
				doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
                doc.Extorno = true;
                doc.Obs = _doc.ObservacoesExtornoTemp;
                doc.IsFacturaRecibo = _doc.IsFacturaRecibo;

                // Only the description text differs by region; the value line that follows is the
                // same for both.
                if (Licenca.Regiao == QuabeLor.Types.Regiao.Brasil)
                    doc.Linhas.AddTexto("Rectificação de " + _doc.Descricao);
                else
                    doc.Linhas.AddTexto(MioResources.Referente_a + " " + _doc.Descricao);

                // A top-up is reversed as one value line for the original total with VAT, not as a
                // copy of its lines.
                doc.Linhas.AddValor(MioResources.EntregaValores, new QuabeLor.Business.Produtos.PrecoProduto(_doc.Totais.TotalComIva, 0));

                // TransStart goes straight to InsertAndIntegrate, which opens and closes the
                // transaction itself for this path.
                return InsertAndIntegrate(TransStart, doc, true);
            }

            /// <summary>
            /// Cria um documento por Importação do SIGE2
            /// </summary>
            /// <param name="data">Data do Documento a ser criado..</param>
            private ExtornoResult CarregamentoSIGE2(DateTime data, TipoDocumentoSerie serie)
            {
                // The series comes from the caller on the import path; nothing here looks it up by
                // date.
                if (serie == null)
                    return ExtornoResult.FaltaConfigurarSerie();

                Documento doc = new Documento(_doc.Database);
                // Marks the new document as coming from the SIGE2 import before it is filled and
                // inserted.
                doc.ImportacaoSIGE2 = true;
                doc.FillUtilizador(serie, data, _doc.Conta);
                doc.refDocumentoExtorno = _doc.ID;
                doc.refCentroCusto = _doc.refCentroCusto;
				doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
                doc.Extorno = true;
                doc.Obs = _doc.ObservacoesExtornoTemp;

                if (Licenca.Regiao == QuabeLor.Types.Regiao.Brasil)
                    doc.Linhas.AddTexto("Rectificação de " + _doc.Descricao);
                else
                    doc.Linhas.AddTexto(MioResources.Referente_a + " " + _doc.Descricao);

                doc.Linhas.AddValor(_doc.Descricao, new QuabeLor.Business.Produtos.PrecoProduto(_doc.Totais.TotalComIva, 0));

                // Always passes true, so this path runs its own transaction whatever the caller
                // has open.
                return InsertAndIntegrate(true, doc, true);

            }
        #endregion

        #region Vale

            /// <summary>
            /// Reverses a voucher with a single value line and then, when the original has a
            /// receipt, runs a refund on the new document; both steps share one transaction.
            /// </summary>
            private ExtornoResult Vale(bool TransStart, out Documento doc, DateTime data, DocumentoPagamentoList dp){

                // Opened here so that the insert and the later refund commit or roll back
                // together.
                MioApplication.SIGE.Database.StartTransactionIfStartedByMe(TransStart);

                doc = null;
                try
                {
                    TipoDocumentoSerie serie = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.Vale);

                    if (serie == null)
                    {
                        // Every early exit from this point on rolls back with the same TransStart
                        // flag that opened the transaction.
                        MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                        return ExtornoResult.FaltaConfigurarSerie();
                    }

                    doc = new Documento(_doc.Database);

                    if (dp != null)
                        doc.Pagamentos.AddRange(dp);

                    // Vouchers may belong to an account or to a third party; the account takes
                    // priority when both exist.
                    if (_doc.Conta != null)
                        doc.FillUtilizador(serie, data, _doc.Conta);
                    else
                        doc.FillTerceiro(serie, data, _doc.Terceiro);

                    doc.refDocumentoExtorno = _doc.ID;
                    doc.refCentroCusto = _doc.refCentroCusto;
                    doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
                    doc.IsFacturaRecibo = _doc.IsFacturaRecibo; 
                    doc.Extorno = true;
                    doc.Obs = _doc.ObservacoesExtornoTemp;
                    doc.Linhas.AddValor(_doc.Descricao, new QuabeLor.Business.Produtos.PrecoProduto(_doc.Totais.TotalComIva, 0));

                    // false keeps InsertAndIntegrate from committing; this method owns the
                    // transaction.
                    ExtornoResult result =  InsertAndIntegrate(false, doc, true);
                    if (!result.IsOk())
                    {
                        MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                        return result;
                    }

                    // VALIDAR OS RECIBOS
                    var recibo = _doc.Recibos.FirstOrDefault();
                    // Only the first receipt linked to the original is looked at; with none, the
                    // method commits after the insert alone.
                    if (recibo != null)
                    {
                        var doc_recibo = new Documento(MioApplication.SIGE.Database);
                        // The refund amount is the new document's total. The local instance is
                        // replaced by the out parameter.
                        result = doc.Restituir(false, out doc_recibo, data, doc.Total, dp);
                        if (!result.IsOk())
                        {
                            MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                            return result;
                        }
                    }

                    // On success the returned result is the refund's when a receipt existed,
                    // otherwise the insert's.
                    MioApplication.SIGE.Database.CommitIfStartedByMe(TransStart);
                    return result;
                    
                }
                catch(Exception err)
                {
                    // Any exception rolls back and turns into an error result carrying only the
                    // exception message.
                    MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                    return ExtornoResult.ErrorMessage(err.Message);
                }            
            }

        #endregion

        #region Ticket

            /// <summary>
            /// Verifica se extorna um documento por novo talão.
            /// </summary>
            /// <param name="TransStart"></param>
            /// <param name="doc"></param>
            /// <param name="data">Data do Documento a ser criado..</param>
            private ExtornoResult Ticket(bool TransStart, out Documento doc, DateTime data, DocumentoPagamentoList dp)
            {
                doc = null;
                TipoDocumentoSerie serie;
                // Simplified-invoice receipts use their own series; other tickets are either
                // handed to Factura or use the simplified-invoice series.
                if (_doc.TipoDocumentoTipo == QuabeLor.Types.Enums2.TiposDocumento.FacturaSimplificadaTalao)              
                    serie = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.FacturaSimplificadaTalao);                
                else
                {
                    // With certified documents outside Brazil and the current-year check passing,
                    // a ticket is reversed as a full invoice, and Factura handles the whole
                    // transaction.
                    if (ConfigDocs.IsCertificado && MioApplication.SIGE.Now.Year > 2012 && ConfigDocs.IsCertificado && Licenca.Regiao != Types.Regiao.Brasil)
                        return Factura(TransStart, out doc, data, dp);
                    else
                        serie = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.FacturaSimplificada);
                }
                

                // Series lookups happen before the transaction starts, so these early returns need
                // no rollback.
                if (serie == null)
                    return ExtornoResult.FaltaConfigurarSerie();

                doc = new Documento(_doc.Database);

                if (dp != null)
                    doc.Pagamentos.AddRange(dp);

                // Tickets are always filled from the account; no third-party branch exists here.
                doc.FillUtilizador(serie, data, _doc.Conta);
                doc.refDocumentoExtorno = _doc.ID;
                doc.refCentroCusto = _doc.refCentroCusto;
				doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
                doc.IsFacturaRecibo = _doc.IsFacturaRecibo;
                doc.Extorno = true;
                doc.Obs = _doc.ObservacoesExtornoTemp;

                if (Licenca.Regiao == QuabeLor.Types.Regiao.Brasil)
                    doc.Linhas.AddTexto("Rectificação de " + _doc.Descricao);
                else
                    doc.Linhas.AddTexto(MioResources.Referente_a + " " + _doc.Descricao);

                // The point reversals below and the new document are one unit.
                MioApplication.SIGE.Database.StartTransactionIfStartedByMe(TransStart);
                try
                {
                // Copies every original line into the new document. Each copy is reached through
                // the last index because a text line was already added above.
                for (int i = 0; i < _doc.Linhas.Count; i++)
                {
                    // Clone copies the line; Refeicao is then set explicitly from the original.
                    doc.Linhas.Add(_doc.Linhas[i].Clone());
                    doc.Linhas[doc.Linhas.Count - 1].Refeicao = _doc.Linhas[i].Refeicao;

                    // POS deve corrigir motivo iva
                    if (String.IsNullOrEmpty(doc.Linhas[doc.Linhas.Count - 1].MotivoCodigoIva) && doc.Linhas[doc.Linhas.Count - 1].IvaTipoCodigo == (long)QuabeLor.Types.Enums2.TipoIvaCodigo.Outros && doc.Linhas[doc.Linhas.Count - 1].Produto != null)
                    {
                        // A copied line with VAT type Outros and no exemption reason takes the
                        // reason from its product. Without a product the reason stays empty.
                        doc.Linhas[doc.Linhas.Count - 1].MotivoCodigoIva = doc.Linhas[doc.Linhas.Count - 1].Produto.IvaMotivoCodigo;
                    }

                    // Points are cancelled only when the bonus system is on and the new document
                    // has an account reference above zero.
                    if (MioApplication.SIGE.POS.Params.UsaSistemaBonificacaoes && doc.refUtilizadorConta > 0)
                    {
                        // Running total for this line's cancelled points. It starts at zero and is
                        // lowered by each entry's points.
                        int pontos = 0;
                        BonificacaoPontosList bPontos = BonificacaoPontosList.SelectByDocumentoLinha(_doc.Linhas[i].ID);
                        if (bPontos.Count > 0)
                        {

                            // ANULAR OS PONTOS   
                            foreach (BonificacaoPontos b in bPontos)
                            {

                                // Writes a negated movement for each points entry of the original
                                // line, keeping its period and validity. A failed write rolls back
                                // the whole reversal.
                                if (!BonificacaoUtilizadorCC.Insert(_doc.Linhas[i].ID, doc.Data, doc.refUtilizador, b.ID, b.refPeriodo, b.Pontos * (-1), _doc.Linhas[i].refProduto, b.Validade))
                                {
                                    MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                                    return ExtornoResult.ErrorMessage(MioResources.Nao_foi_possivel_adicionar_pontos);
                                }
                                else
                                    pontos -= b.Pontos;
								
							}
							// The sign picks the message. Example: entries of 10 and 5 points give
							// pontos = -15, so the line reads Retorno_de -15pt; with no net points
							// earned (pontos 0) Oferta_de is used.
							if (pontos >= 0)
								doc.Linhas.AddTexto(MioResources.Oferta_de + " " + pontos + "pt");
							else
								doc.Linhas.AddTexto(MioResources.Retorno_de + " " + pontos + "pt");

						}
					}
				}

                // The insert joins the transaction opened above, so point movements and the new
                // document commit or roll back together.
                ExtornoResult result = InsertAndIntegrate(false, doc, true);
                if (result.IsOk())
                    MioApplication.SIGE.Database.CommitIfStartedByMe(TransStart);
                else
                    MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                return result;
                }
                catch
                {
                    // Rolls back and rethrows, so unlike the other builders a failure here reaches
                    // the caller as an exception.
                    MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                    throw;
                }
            }

        #endregion

        #region Factura

            /// <summary>
            /// Verifica se extorna um documento por nova factura.
            /// </summary>
            /// <param name="TransStart"></param>
            /// <param name="doc"></param>
            /// <param name="data">Data do Documento a ser criado..</param>
            private ExtornoResult Factura(bool TransStart, out Documento doc, DateTime data, DocumentoPagamentoList dp, TipoDocumentoSerie serie = null)
            {
                doc = null;
				// Opened before the series lookup so that every failure path below must roll back.
				MioApplication.SIGE.Database.StartTransactionIfStartedByMe(TransStart);

                try
                {

                    // A series given by the caller wins; otherwise it is chosen from the original
                    // document's type.
                    if (serie == null)
                    {
                        if (_doc.TipoDocumentoTipo == Types.Enums2.TiposDocumento.FacturaSimplificada)
                        {
                            // A simplified invoice that was also an invoice-receipt is reversed in
                            // the invoice-receipt series, otherwise in the simplified-invoice
                            // series. Every other type goes to the plain invoice series.
                            if (_doc.IsFacturaRecibo)
                                serie = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.FacturaRecibo);
                            else
                                serie = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.FacturaSimplificada);
                        }
                        else
                            serie = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.Factura);
                    }

                    // Covers both a caller series that was null and a lookup that found nothing
                    // for this date.
                    if (serie == null)
                    {
						MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                        return ExtornoResult.FaltaConfigurarSerie();		
					}

                    doc = new Documento(_doc.Database);

                    // The third party takes priority over the account when the original has one.
                    if (_doc.Terceiro != null)
                    {
                        doc.FillTerceiro(serie, data, _doc.Terceiro);
                    }
                    else
                    {
                        doc.FillUtilizador(serie, data, _doc.Conta);
                    }

                    // Name, address and tax number are copied after filling so they match the
                    // original exactly.
                    doc.Nome = _doc.Nome;
                    doc.Morada = _doc.Morada;
                    doc.NIF = _doc.NIF;
                    doc.refDocumentoExtorno = _doc.ID;
                    doc.refCentroCusto = _doc.refCentroCusto;
                    doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
                    doc.Extorno = true;
                    doc.Obs = _doc.ObservacoesExtornoTemp;

                    // Brazil picks the wording by comparing totals; other regions use a single
                    // resource text.
                    if (Licenca.Regiao == QuabeLor.Types.Regiao.Brasil)
                    {
                        if (doc.Total == _doc.Total)
                            doc.Linhas.AddTexto("Anulação de " + _doc.Descricao);
                        else
                            doc.Linhas.AddTexto("Retificação de " + _doc.Descricao);
                    }
                    else
                        doc.Linhas.AddTexto(MioResources.Referente_a_fatura + " " + _doc.Descricao);

                    doc.IsFacturaRecibo = _doc.IsFacturaRecibo;

                    // The new document repeats every original line, so its totals mirror the
                    // original's.
                    for (int i = 0; i < _doc.Linhas.Count; i++)
                    {
                        doc.Linhas.Add(_doc.Linhas[i].Clone());
                        doc.Linhas[doc.Linhas.Count - 1].Refeicao = _doc.Linhas[i].Refeicao;

                        // POS deve corrigir motivo iva
                        if (String.IsNullOrEmpty(doc.Linhas[doc.Linhas.Count - 1].MotivoCodigoIva) && doc.Linhas[doc.Linhas.Count - 1].IvaTipoCodigo == (long)QuabeLor.Types.Enums2.TipoIvaCodigo.Outros && doc.Linhas[doc.Linhas.Count - 1].Produto != null)
                        {
                            doc.Linhas[doc.Linhas.Count - 1].MotivoCodigoIva = doc.Linhas[doc.Linhas.Count - 1].Produto.IvaMotivoCodigo;
                        }

                        // Same points cancellation as in Ticket: each original points entry is
                        // written back negated and summed into a text line.
                        if (MioApplication.SIGE.POS.Params.UsaSistemaBonificacaoes && doc.refUtilizadorConta > 0)
                        {
							int pontos = 0;
							BonificacaoPontosList bPontos = BonificacaoPontosList.SelectByDocumentoLinha(_doc.Linhas[i].ID);
                            if (bPontos.Count > 0)
                            {

								// ANULAR OS PONTOS   
								foreach (BonificacaoPontos b in bPontos)
								{

									// A failed write rolls back all that this call has done, and
									// doc is returned already built but not inserted.
									if (!BonificacaoUtilizadorCC.Insert(_doc.Linhas[i].ID, doc.Data, doc.refUtilizador, b.ID, b.refPeriodo, b.Pontos * (-1), _doc.Linhas[i].refProduto, b.Validade))
									{
										MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
										return ExtornoResult.ErrorMessage(MioResources.Nao_foi_possivel_adicionar_pontos);
									}
									else
										pontos -= b.Pontos;
								}
								// With pontos zero or above Oferta_de is written; a negative net,
								// such as -15 after cancelling 15 earned points, writes
								// Retorno_de.
								if (pontos >= 0)
									doc.Linhas.AddTexto(MioResources.Oferta_de + " " + pontos + "pt");
								else
									doc.Linhas.AddTexto(MioResources.Retorno_de + " " + pontos + "pt");

							}
                        }
                    }

					// VERIFICA SE TEM LINHAS COM PAGAMENTO A PRESTAÇÕES - ENTÃO CRIA TAB_DOCUMENTOPAGAMENTO
					if (dp != null && doc.Linhas.Exists(p => p.Tipo == DocumentoLinhaTipos.CriarAPagar))
						doc.Pagamentos.AddRange(dp);

					
					// false means the insert joins this method's transaction; commit or rollback
					// is decided below.
					var result = InsertAndIntegrate(false, doc, true);

                    // VALIDAR OS RECIBOS
					if (_doc.IsFacturaRecibo && result.IsOk())
					{
						// Only invoice-receipts are refunded, and only from the first receipt
						// linked to the original.
						DocumentoRecibo r = _doc.Recibos.FirstOrDefault();
						if (r != null)
						{
							Documento doc_recibo;
							// The refund runs on the new document for its full total without a
							// separate transaction, so a failure undoes the invoice as well.
							var rr = doc.Restituir(false, out doc_recibo, data, doc.Total, dp);
							if (!rr.IsOk())
							{
								MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
								return rr;
							}
						}

						// Reached for an invoice-receipt with or without a linked receipt.
						MioApplication.SIGE.Database.CommitIfStartedByMe(TransStart);
                    }
					else if (result.IsOk())
						MioApplication.SIGE.Database.CommitIfStartedByMe(TransStart);
					else
					{
						// A failed insert is rolled back and its own result is returned unchanged.
						MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);                        		
					}

					return result;
                }
				catch (Exception)
                {
					// Any exception is rolled back and reported as a generic integration error;
					// the exception's message is not kept.
					MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                    return ExtornoResult.ErroNaIntegracaoDoExtorno();
                }
            }

            
            /// <summary>
            /// Verifica se extorna um documento por nova factura.
            /// </summary>
            /// <param name="data">Data do Documento a ser criado..</param>
            private ExtornoResult FacturaSIGE2(DateTime data, TipoDocumentoSerie serie)
            {
                Documento doc = null;

                // The import path always owns its transaction, hence true in every call in this
                // method.
                MioApplication.SIGE.Database.StartTransactionIfStartedByMe(true);

                try
                {
                    // The series comes from the caller; a null series is rolled back and reported.
                    if (serie == null)
                    {
                        MioApplication.SIGE.Database.RollbackIfStartedByMe(true);
                        return ExtornoResult.FaltaConfigurarSerie();                        
                    }

                    doc = new Documento(_doc.Database);
                    // Flags the document as imported before filling, like the other import
                    // builders.
                    doc.ImportacaoSIGE2 = true;
                    if (_doc.Terceiro != null)
                    {
                        doc.FillTerceiro(serie, data, _doc.Terceiro);
                    }
                    else
                    {
                        doc.FillUtilizador(serie, data, _doc.Conta);
                    }

                    doc.Nome = _doc.Nome;
                    doc.Morada = _doc.Morada;
                    doc.NIF = _doc.NIF;
                    doc.refDocumentoExtorno = _doc.ID;
                    doc.refCentroCusto = _doc.refCentroCusto;
                    doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
                    doc.Extorno = true;
                    doc.Obs = _doc.ObservacoesExtornoTemp;

                    if (Licenca.Regiao == QuabeLor.Types.Regiao.Brasil)
                    {
                        if (doc.Total == _doc.Total)
                            doc.Linhas.AddTexto("Anulação de " + _doc.Descricao);
                        else
                            doc.Linhas.AddTexto("Rectificação de " + _doc.Descricao);
                    }
                    else
                        doc.Linhas.AddTexto(MioResources.Referente_a_fatura + " " + _doc.Descricao);
                    

                    for (int i = 0; i < _doc.Linhas.Count; i++)
                    {
                        doc.Linhas.Add(_doc.Linhas[i].Clone());
                        doc.Linhas[doc.Linhas.Count - 1].Refeicao = _doc.Linhas[i].Refeicao;

                        // POS deve corrigir motivo iva
                        if (String.IsNullOrEmpty(doc.Linhas[doc.Linhas.Count - 1].MotivoCodigoIva) && doc.Linhas[doc.Linhas.Count - 1].IvaTipoCodigo == (long)QuabeLor.Types.Enums2.TipoIvaCodigo.Outros && doc.Linhas[doc.Linhas.Count - 1].Produto != null)
                        {
                            doc.Linhas[doc.Linhas.Count - 1].MotivoCodigoIva = doc.Linhas[doc.Linhas.Count - 1].Produto.IvaMotivoCodigo;
                        }

                        if (MioApplication.SIGE.POS.Params.UsaSistemaBonificacaoes && doc.refUtilizadorConta > 0)
                        {
                            int pontos = 0;
                            BonificacaoPontosList bPontos = BonificacaoPontosList.SelectByDocumentoLinha(_doc.Linhas[i].ID);
                            if (bPontos.Count > 0)
                            {

                                // ANULAR OS PONTOS   
                                foreach (BonificacaoPontos b in bPontos)
                                {

                                    if (!BonificacaoUtilizadorCC.Insert(_doc.Linhas[i].ID, doc.Data, doc.refUtilizador, b.ID, b.refPeriodo, b.Pontos * (-1), _doc.Linhas[i].refProduto, b.Validade))
                                    {
                                        MioApplication.SIGE.Database.RollbackIfStartedByMe(true);
                                        return ExtornoResult.ErrorMessage(MioResources.Nao_foi_possivel_adicionar_pontos);
                                    }
                                    else
                                        pontos -= b.Pontos;
                                }
                                if (pontos >= 0)
                                    doc.Linhas.AddTexto(MioResources.Oferta_de + " " + pontos + "pt");
                                else
                                    doc.Linhas.AddTexto(MioResources.Retorno_de + " " + pontos + "pt");
                            }
                        }
                    }

                    // Joins the transaction opened at the top of this method.
                    var result = InsertAndIntegrate(false, doc, true);

                    // VALIDAR OS RECIBOS
                    if (_doc.IsFacturaRecibo && result.IsOk())
                    {
                        // On this path the refund is made from the receipt document itself, not
                        // from the new invoice.
                        DocumentoRecibo r = _doc.Recibos.FirstOrDefault();
                        if (r != null)
                        {
                            Documento doc_recibo;
                            // No payment list is passed. On success the refund is linked to the
                            // new invoice with the negated total; for example a total of 80 is
                            // linked as -80.
                            var rr = r.Recibo.Restituir(false, out doc_recibo, data, doc.Total, null);
                            if (rr.IsOk())
                                DocumentoRecibo.Add(doc, doc_recibo, -doc.Total);
                            if (!rr.IsOk())
                            {
                                MioApplication.SIGE.Database.RollbackIfStartedByMe(true);
                                return rr;
                            }
                        }

                        // Commits for an invoice-receipt whether or not a receipt was found.
                        MioApplication.SIGE.Database.CommitIfStartedByMe(true);
                    }
                    else if (result.IsOk())
                        MioApplication.SIGE.Database.CommitIfStartedByMe(true);
                    else
                    {
                        MioApplication.SIGE.Database.RollbackIfStartedByMe(true);
                        return result;
                    }

                    return result;
                }
                catch(Exception)
                {
                    MioApplication.SIGE.Database.RollbackIfStartedByMe(true);
                    return ExtornoResult.ErroNaIntegracaoDoExtorno();
                }
            }

            

        #endregion

        #region DocumentoInterno

            /// <summary>
            /// Verifica se extorna um documento por novo Documento Interno.
            /// </summary>
            /// <param name="TransStart"></param>
            /// <param name="doc"></param>
            /// <param name="data">Data do Documento a ser criado..</param>
            private ExtornoResult DocumentoInterno(bool TransStart, out Documento doc, DateTime data, DocumentoPagamentoList dp)
            {
                doc = null;
                TipoDocumentoSerie serie = null;

                // The whole build, points cancellation and receipt refund run in one transaction
                // opened here.
                MioApplication.SIGE.Database.StartTransactionIfStartedByMe(TransStart);
                try
                {
                    serie = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.DocumentosInternos);

                    if (serie == null)
                    {
                        MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                        return ExtornoResult.FaltaConfigurarSerie();
                    }

                    doc = new Documento(_doc.Database);

                    // A sales-integration flag of false on the original is carried over; otherwise
                    // the new document keeps its own default.
                    if (!_doc.IntegraVendas)
                        doc.IntegraVendas = false;

                    if (dp != null)
                        doc.Pagamentos.AddRange(dp);

                    if (_doc.Terceiro != null)
                    {
                        doc.FillTerceiro(serie, data, _doc.Terceiro);
                    }
                    else
                    {
                        doc.FillUtilizador(serie, data, _doc.Conta);
                    }

                    doc.Nome = _doc.Nome;
                    doc.Morada = _doc.Morada;
                    doc.NIF = _doc.NIF;
                    doc.refDocumentoExtorno = _doc.ID;
                    doc.refCentroCusto = _doc.refCentroCusto;
                    doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
                    doc.Extorno = true;
                    doc.Obs = _doc.ObservacoesExtornoTemp;
                    doc.IsFacturaRecibo = _doc.IsFacturaRecibo;

                    if (Licenca.Regiao == QuabeLor.Types.Regiao.Brasil)
                    {
                        // The Brazil wording branch mirrors the one used for invoices.
                        if (_doc.Total == _doc.Total)
                            doc.Linhas.AddTexto("Anulação de " + _doc.Descricao);
                        else
                            doc.Linhas.AddTexto("Retificação de " + _doc.Descricao);
                    }
                    else
                        doc.Linhas.AddTexto(MioResources.Referente_a_fatura + " " + _doc.Descricao);

                    for (int i = 0; i < _doc.Linhas.Count; i++)
                    {
                        doc.Linhas.Add(_doc.Linhas[i].Clone());
                        doc.Linhas[doc.Linhas.Count - 1].Refeicao = _doc.Linhas[i].Refeicao;

                        // POS deve corrigir motivo iva
                        if (String.IsNullOrEmpty(doc.Linhas[doc.Linhas.Count - 1].MotivoCodigoIva) && doc.Linhas[doc.Linhas.Count - 1].IvaTipoCodigo == (long)QuabeLor.Types.Enums2.TipoIvaCodigo.Outros && doc.Linhas[doc.Linhas.Count - 1].Produto != null)
                        {
                            doc.Linhas[doc.Linhas.Count - 1].MotivoCodigoIva = doc.Linhas[doc.Linhas.Count - 1].Produto.IvaMotivoCodigo;
                        }

                        if (MioApplication.SIGE.POS.Params.UsaSistemaBonificacaoes && doc.refUtilizadorConta > 0)
                        {
                            int pontos = 0;
                            BonificacaoPontosList bPontos = BonificacaoPontosList.SelectByDocumentoLinha(_doc.Linhas[i].ID);
                            if (bPontos.Count > 0)
                            {
                                // ANULAR OS PONTOS   
                                foreach (BonificacaoPontos b in bPontos)
                                {
                                    if (!BonificacaoUtilizadorCC.Insert(_doc.Linhas[i].ID, doc.Data, doc.refUtilizador, b.ID, b.refPeriodo, b.Pontos * (-1), _doc.Linhas[i].refProduto, b.Validade))
                                    {
                                        MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                                        return ExtornoResult.ErrorMessage(MioResources.Nao_foi_possivel_adicionar_pontos);
                                    }
                                    else
                                        pontos -= b.Pontos;
                                }
                                if (pontos >= 0)
                                    doc.Linhas.AddTexto(MioResources.Oferta_de + " " + pontos + "pt");
                                else
                                    doc.Linhas.AddTexto(MioResources.Retorno_de + " " + pontos + "pt");
                            }
                        }
                    }

                    // Joins this method's transaction; nothing is committed until the receipt step
                    // is done.
                    var result = InsertAndIntegrate(false, doc, true);

                    // VALIDAR OS RECIBOS
                    if (_doc.IsFacturaRecibo && result.IsOk())
                    {
                        // For invoice-receipts the first linked receipt is refunded from the
                        // receipt document and linked to the new document with the negated total.
                        DocumentoRecibo r = _doc.Recibos.FirstOrDefault();
                        if (r != null)
                        {
                            Documento doc_recibo;
                            // Unlike the import path, the caller's payment list is passed on to
                            // the refund.
                            var rr = r.Recibo.Restituir(false, out doc_recibo, data, doc.Total, dp);
                            if (rr.IsOk())
                                DocumentoRecibo.Add(doc, doc_recibo, -doc.Total);
                            if (!rr.IsOk())
                            {
                                MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                                return rr;
                            }
                        }

                        MioApplication.SIGE.Database.CommitIfStartedByMe(TransStart);
                    }
                    else if (result.IsOk())
                        MioApplication.SIGE.Database.CommitIfStartedByMe(TransStart);
                    else
                    {
                        MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                        return result;
                    }

                    return result;
                }
                catch(Exception)
                {
                    MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                    return ExtornoResult.ErroNaIntegracaoDoExtorno();
                }
            }

        #endregion

        #region Recibo

            /// <summary>
            /// Verifica se extorna um documento por novo Recibo.
            /// </summary>
            /// <param name="TransStart"></param>
            /// <param name="doc"></param>
            /// <param name="data">Data do Documento a ser criado..</param>
            private ExtornoResult Recibo(bool TransStart, out Documento doc, DateTime data, bool restituicao, decimal valor, DocumentoPagamentoList dp)
            {
                // The document is created before the series check, so on a missing series the
                // caller gets an empty, uninserted document back.
                doc = new Documento(_doc.Database);

                if (dp != null)
                    doc.Pagamentos.AddRange(dp);

                TipoDocumentoSerie serie = null;

                // A refund uses the Restituicao series; a plain receipt reversal uses the Recibo
                // series.
                if (restituicao)
                    serie = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.Restituicao);
                else
                    serie = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.Recibo);

                if (serie == null)
                    return ExtornoResult.FaltaConfigurarSerie();

                // Third party first, account otherwise.
                if (_doc.Terceiro != null)
                    doc.FillTerceiro(serie, data, _doc.Terceiro);
                else
                    doc.FillUtilizador(serie, data, _doc.Conta);

                doc.Nome = _doc.Nome;
                doc.Morada = _doc.Morada;
                doc.NIF = _doc.NIF;
                doc.refDocumentoExtorno = _doc.ID;
                doc.refCentroCusto = _doc.refCentroCusto;
                doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
                doc.Extorno = true;
                doc.Obs = _doc.ObservacoesExtornoTemp;

                // One receipt line for the given amount, referring to the original document.
                doc.Linhas.AddRecibo(_doc, valor);

                // The cancellation date is the application clock, not the date of the new
                // document.
                doc.DataAnulacao = MioApplication.SIGE.Now;

                // The already-reversed check is turned off for refunds and kept for plain receipt
                // reversals.
                return InsertAndIntegrate(TransStart, doc, !restituicao);
            }

        #endregion


        #region InsertAndIntegrate
            /// <summary>
            /// Shared last step of every builder: inserts the new document and integrates the
            /// reversal against the original. With TransStart false it joins the caller's
            /// transaction and leaves commit or rollback to it.
            /// </summary>
            private ExtornoResult InsertAndIntegrate(bool TransStart, Documento doc, bool verificaExtornado = true)
            {
                // Paired with exactly one commit or rollback on each path below.
                MioApplication.SIGE.Database.StartTransactionIfStartedByMe(TransStart);

                try
                {
                    // A document with no warehouse above zero gets the warehouse of the current
                    // computer.
                    if (doc.refArmazem <= 0)
                        doc.refArmazem = Sige3AppBase.Info.Computer.refArmazem;

                    // Insert returning 0 is treated as failure, and the document's own error text
                    // is returned.
                    if (doc.Insert() == 0)
                    {
                        MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                        return ExtornoResult.ErrorMessage(doc.ErrorMsg());
                    }

                    // Integration receives the original document and the already-reversed flag
                    // from the caller.
                    var result = doc.IntegrarExtorno(false, this._doc, verificaExtornado);
                    if (result.IsOk())
                    {
                        MioApplication.SIGE.Database.CommitIfStartedByMe(TransStart);
                        // The returned result is a fresh Ok; any detail in the integration result
                        // is dropped.
                        return ExtornoResult.Ok();
                    }
                    else
                    {
                        MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                        return ExtornoResult.ErrorMessage(result.ErrorMsg);
                    }
                }
                catch (Exception err)
                {
                    // The full exception goes to the system event log under the POS source, while
                    // the caller only gets a generic integration error.
                    EventLog.WriteEntry(MioResources.POS, err.ToString());
                    MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                    return ExtornoResult.ErroNaIntegracaoDoExtorno();
                }
            }
        #endregion

        #region VendaDinheiro

        /// <summary>
        /// Verifica se extorna um documento por nova factura.
        /// </summary>
        /// <param name="TransStart"></param>
        /// <param name="doc"></param>
        /// <param name="data">Data do Documento a ser criado..</param>
        private ExtornoResult VendaDinheiro(bool TransStart, out Documento doc, DateTime data, DocumentoPagamentoList dp)
        {
            // Under the same certification condition used for tickets, a cash sale is reversed as
            // an invoice by Factura.
            if (MioApplication.SIGE.Now.Year > 2012 && ConfigDocs.IsCertificado && Licenca.Regiao != Types.Regiao.Brasil)
                return Factura(TransStart, out doc, data, dp);

            doc = null;
            // Otherwise the invoice-receipt series is used.
            TipoDocumentoSerie serie = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.FacturaRecibo);
            

            if (serie == null)
                return ExtornoResult.FaltaConfigurarSerie();

            doc = new Documento(_doc.Database);

            if (dp != null)
                doc.Pagamentos.AddRange(dp);


            // Without a third party, filling uses the original's Utilizador rather than its Conta.
            if (_doc.Terceiro != null)
            {
                doc.FillTerceiro(serie, data, _doc.Terceiro);
            }
            else
                doc.FillUtilizador(serie, data, _doc.Utilizador);

            doc.Nome = _doc.Nome;
            doc.Morada = _doc.Morada;
            doc.NIF = _doc.NIF;
            doc.refDocumentoExtorno = _doc.ID;
            doc.IsFacturaRecibo = _doc.IsFacturaRecibo;
            doc.refCentroCusto = _doc.refCentroCusto;
            doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
            doc.Extorno = true;
            doc.Obs = _doc.ObservacoesExtornoTemp;

            // Copies every line; the VAT reason step below reaches the copy by the loop index i.
            for (int i = 0; i < _doc.Linhas.Count; i++)
            {
                doc.Linhas.Add(_doc.Linhas[i].Clone());
                doc.Linhas[doc.Linhas.Count - 1].Refeicao = _doc.Linhas[i].Refeicao;

                // POS deve corrigir motivo iva
                if (String.IsNullOrEmpty(doc.Linhas[i].MotivoCodigoIva) && doc.Linhas[i].IvaTipoCodigo == (long)QuabeLor.Types.Enums2.TipoIvaCodigo.Outros && doc.Linhas[i].Produto != null)
                {
                    doc.Linhas[i].MotivoCodigoIva = doc.Linhas[i].Produto.IvaMotivoCodigo;
                }
            }


            // No points are cancelled on this path; TransStart goes to InsertAndIntegrate.
            return InsertAndIntegrate(TransStart, doc, true);
        }

        #endregion

        #region NotaDebito

            /// <summary>
            /// Verifica se extorna um documento por nova Nota de Débito.
            /// </summary>
            /// <param name="TransStart"></param>
            /// <param name="doc"></param>
            /// <param name="data">Data do Documento a ser criado..</param>
            private ExtornoResult NotaDebito(bool TransStart, out Documento doc, DateTime data, DocumentoPagamentoList dp){
                // Created before the series check; with no series the uninserted document is still
                // handed back through doc.
                doc = new Documento(_doc.Database);

                if (dp != null)
                    doc.Pagamentos.AddRange(dp);

                // Debit notes use their own series, looked up by the new document's date.
                TipoDocumentoSerie serie = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.NotaDebito);

                if (serie == null)
                    return ExtornoResult.FaltaConfigurarSerie();

                // Debit notes are filled only from the third party.
                doc.FillTerceiro(serie, data, _doc.Terceiro);
                doc.refDocumentoExtorno = _doc.ID;
                doc.refCentroCusto = _doc.refCentroCusto;
                doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
                doc.Extorno = true;
                doc.Obs = _doc.ObservacoesExtornoTemp;
                doc.Linhas.AddValor(_doc.Descricao, new QuabeLor.Business.Produtos.PrecoProduto(_doc.Totais.TotalComIva, 0));

                // The reversal is one value line for the original total with VAT, inserted under
                // the caller's TransStart.
                return InsertAndIntegrate(TransStart, doc, true);
            }
        #endregion

        #region NotaCredito

            /// <summary>
            /// Verifica se extorna um documento por nova Nota de Crédito.
            /// </summary>
            /// <param name="TransStart"></param>
            /// <param name="doc"></param>
            /// <param name="data">Data do Documento a ser criado..</param>
            private ExtornoResult NotaCredito(bool TransStart, out Documento doc, DateTime data, DocumentoPagamentoList dp)
            {
                // Same shape as NotaDebito, with the credit-note series and the name, address and
                // tax number copied from the original.
                doc = new Documento(_doc.Database);

                if (dp != null)
                    doc.Pagamentos.AddRange(dp);

                TipoDocumentoSerie serie = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.NotaCredito);

                if (serie == null)
                    return ExtornoResult.FaltaConfigurarSerie();

                // Filled only from the third party; no account branch here.
                doc.FillTerceiro(serie, data, _doc.Terceiro);

                doc.Nome = _doc.Nome;
                doc.Morada = _doc.Morada;
                doc.NIF = _doc.NIF;
                doc.refDocumentoExtorno = _doc.ID;
                doc.refCentroCusto = _doc.refCentroCusto;
                doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
                doc.Extorno = true;
                doc.Obs = _doc.ObservacoesExtornoTemp;
                doc.Linhas.AddValor(_doc.Descricao, new QuabeLor.Business.Produtos.PrecoProduto(_doc.Totais.TotalComIva, 0));

                return InsertAndIntegrate(TransStart, doc, true);
            }

            /// <summary>
            /// Cria um documento por Importação do SIGE2
            /// </summary>
            /// <param name="data">Data do Documento a ser criado..</param>
            private ExtornoResult NotaCreditoSIGE2(DateTime data, TipoDocumentoSerie serie)
            {
                // The document is built before the null-series check, but on that path it is
                // discarded.
                Documento doc = new Documento(_doc.Database);

                if (serie == null)
                    return ExtornoResult.FaltaConfigurarSerie();

                // Imported credit notes are filled from the original's Utilizador.
                doc.FillUtilizador(serie, data, _doc.Utilizador);
                doc.ImportacaoSIGE2 = true;
                doc.Nome = _doc.Nome;
                doc.Morada = _doc.Morada;
                doc.NIF = _doc.NIF;
                doc.refDocumentoExtorno = _doc.ID;
                doc.refCentroCusto = _doc.refCentroCusto;
                doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
                doc.Extorno = true;
                doc.Obs = _doc.ObservacoesExtornoTemp;
                // Math.Abs keeps the value line non-negative: a stored total of -30 becomes a line
                // of 30.
                doc.Linhas.AddValor(_doc.Descricao, new QuabeLor.Business.Produtos.PrecoProduto(Math.Abs(_doc.Totais.TotalComIva), 0));

                return InsertAndIntegrate(true, doc, true);
            }

        #endregion

        #region EntregaNumerario

            /// <summary>
            /// Verifica se extorna um documento por Entrega de Numerario.
            /// </summary>
            /// <param name="TransStart"></param>
            /// <param name="doc"></param>
            /// <param name="data">Data do Documento a ser criado..</param>
            private ExtornoResult EntregaNumerario(bool TransStart, out Documento doc, DateTime data, DocumentoPagamentoList dp){
                // Cash-delivery reversal: one value line for the original total, filled from the
                // user.
                doc = new Documento(_doc.Database);

                if (dp != null)
                    doc.Pagamentos.AddRange(dp);

                TipoDocumentoSerie serie = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.EntregaNumerario);

                if (serie == null)
                    return ExtornoResult.FaltaConfigurarSerie();

                // Filled from the original's Utilizador, not from a third party.
                doc.FillUtilizador(serie, data ,_doc.Utilizador);
                doc.refDocumentoExtorno = _doc.ID;
                doc.refCentroCusto = _doc.refCentroCusto;
                doc.refUtilizadorClasse = _doc.refUtilizadorClasse;
                doc.Extorno = true;
                doc.Obs = _doc.ObservacoesExtornoTemp;
                // The total is passed directly, without wrapping it in PrecoProduto as the other
                // value lines are.
                doc.Linhas.AddValor(_doc.Descricao, _doc.Totais.TotalComIva);

                return InsertAndIntegrate(TransStart, doc, true);
            }
        #endregion

        #region Estaticos

        /// <param name="documento">Documento a ser extornado.</param>
        /// <param name="doc">Retorna o novo documento.</param>
        public static ExtornoResult Extornar(bool TransStart, Documento documento, out Documento doc,  
            DocumentoPagamentoList dp)
        {
            // Uses the application clock as the date, keeps the balance check on and lets the
            // series be chosen by type.
            return Extornar(TransStart, documento, out doc, MioApplication.SIGE.Now, true, dp);
        }


        /// <summary>
        /// Extorna o documento seleccionado.
        /// Não tem em conta se o documento já foi extornado.
        /// Apenas extorna os seguintes documentos:
        /// Recibo,NotaCredito,NotaDebito,Carregamento,Factura,VendaNumerario,Ticket,EntregaValores
        /// </summary>
        /// <param name="documento">Documento a ser extornado.</param>
        /// <param name="doc">Retorna o novo documento.</param>
        /// <param name="data">Data do sistema.</param>
        /// <returns></returns>
        public static ExtornoResult Extornar(bool TransStart, Documento documento ,out Documento doc, 
            DateTime data, bool testaSaldo, DocumentoPagamentoList dp,  TipoDocumentoSerie serie = null)
        {
            // Set first so every early return leaves the out parameter null.
            doc = null;

            // A null document is rejected before any instance is built.
            if (documento == null)
                return ExtornoResult.Documento_não_indicado();

            // The instance holds the original; next come the type check and the already-reversed
            // check, which lets credit notes through even when refDocumentoExtorno is set.
            DocExtorno extorno = new DocExtorno(documento);

            // VERIFICA SE TIPO DE DOCUMENTO NÃO É NULO
            if (extorno._doc.TipoDocumento == null)
                return ExtornoResult.TipoDesconhecido();

           // VERIFICA SE JÁ ESTÁ EXTORNADO
            if (extorno._doc.refDocumentoExtorno > 0 && extorno._doc.TipoDocumentoTipo != Types.Enums2.TiposDocumento.NotaCredito)
                return ExtornoResult.DocumentoJaExtornado();
            
            // Every case below either assigns result or returns, so result is never null where it
            // is checked after the switch.
            ExtornoResult result = null;

            
            // Dispatch on the original document's type; each builder returns the new document
            // through doc.
            switch (extorno._doc.TipoDocumento.Tipo)
            {
                // Cash sales may be turned into an invoice reversal inside VendaDinheiro.
                case QuabeLor.Types.Enums2.TiposDocumento.VendaDinheiro:
                    {
                        result = extorno.VendaDinheiro(TransStart, out doc, data, dp);
                        break;
                    }
                // Both invoice types share Factura, and the caller's optional series is only
                // passed on here.
                case QuabeLor.Types.Enums2.TiposDocumento.Factura:
                    {
                        result = extorno.Factura(TransStart, out doc , data, dp, serie);
                        break;
                    }
                case QuabeLor.Types.Enums2.TiposDocumento.FacturaSimplificada:
                    {
                        result = extorno.Factura(TransStart, out doc, data, dp, serie);
                        break;
                    }
                case QuabeLor.Types.Enums2.TiposDocumento.Vale:
                    {
                        result = extorno.Vale(TransStart, out doc, data, dp);
        				break;
                    }
                case QuabeLor.Types.Enums2.TiposDocumento.Ticket:
                    {
                        result = extorno.Ticket(TransStart, out doc, data, dp);
                        break;
                    }
                case QuabeLor.Types.Enums2.TiposDocumento.Recibo:
                    {
                        // doc was set to null at the start of this method, so the amount given to
                        // Recibo is the original document's total.
                        result = extorno.Recibo(TransStart, out doc, data, false, doc == null ? documento.Total : doc.Total, dp);
                        break;
                    }
                case QuabeLor.Types.Enums2.TiposDocumento.NotaCredito:
                    {
                        result = extorno.NotaCredito(TransStart, out doc, data, dp);
                        break;
                    }
                case QuabeLor.Types.Enums2.TiposDocumento.NotaDebito:
                    {
                        result = extorno.NotaDebito(TransStart, out doc, data, dp);
                        break;
                    }
                case QuabeLor.Types.Enums2.TiposDocumento.Carregamento:
                    {
                        // Only top-ups use testaSaldo.
                        result = extorno.Carregamento(TransStart, out doc, data, testaSaldo, dp);
                        break;
                    }
                // Quote-like and order documents are refused before anything is created.
                case QuabeLor.Types.Enums2.TiposDocumento.Proforma:
                case QuabeLor.Types.Enums2.TiposDocumento.Encomenda:
                case QuabeLor.Types.Enums2.TiposDocumento.Orcamento:
                case QuabeLor.Types.Enums2.TiposDocumento.NotaEncomenda:
                    return ExtornoResult.EsteTipoDocumentoNaoPodeSerExtornado();
                case QuabeLor.Types.Enums2.TiposDocumento.EntregaNumerario:
                    {
                        result = extorno.EntregaNumerario(TransStart, out doc, data, dp);
                        break;
                    }
                // Non-fiscal documents report success without creating a document, so doc stays
                // null and the totals step below is skipped.
                case QuabeLor.Types.Enums2.TiposDocumento.DocumentoNaoFiscal:
                    result = ExtornoResult.Ok();
                    break;
                // Internal documents, requisitions and supplier orders all go through
                // DocumentoInterno.
                case QuabeLor.Types.Enums2.TiposDocumento.DocumentoInterno:
                    result = extorno.DocumentoInterno(TransStart, out doc, data, dp);
                    break;
                case QuabeLor.Types.Enums2.TiposDocumento.Requisicao:
                    result = extorno.DocumentoInterno(TransStart, out doc, data, dp);
                    break;
                case QuabeLor.Types.Enums2.TiposDocumento.EncomendaFornecedor:
                    result = extorno.DocumentoInterno(TransStart, out doc, data, dp);
                    break;
                case QuabeLor.Types.Enums2.TiposDocumento.ReciboFundoRotativo:
                    {
                        // Revolving-fund receipts are reversed as a refund, in the refund series
                        // and with the already-reversed check off.
                        result = extorno.Recibo(TransStart, out doc, data, true, documento.Total, dp);
                        break;
                    }
                // Cancelled credit notes are reversed by the same builder as credit notes.
                case QuabeLor.Types.Enums2.TiposDocumento.AnulaNotaCredito:
                    result = extorno.NotaCredito(TransStart, out doc, data, dp);
                    break;
                // Simplified-invoice receipts go to Ticket, which picks their own series.
                case QuabeLor.Types.Enums2.TiposDocumento.FacturaSimplificadaTalao:
                    result = extorno.Ticket(TransStart, out doc, data, dp);
                    break;
                // Any type not listed counts as unknown and no document is created.
                default:
                    return ExtornoResult.TipoDesconhecido();
            }

            // GUARDA OS TOTAIS
            if (result.IsOk() && doc != null)
            {
                // Runs only after a successful reversal that produced a document. It is outside
                // the builder's transaction, so a failure here does not undo the reversal.
                doc.CriaSIGADocumento();
            }

            return result;
        }



        /// <param name="documento">Documento a ser extornado.</param>
        public static ExtornoResult ExtornarSIGE2(Documento documento, DateTime data,  TipoDocumentoSerie serie)
        {
            // Import variant: no balance check, no payment list, and the caller must supply the
            // series.
            if (documento == null)
                return ExtornoResult.Documento_não_indicado();

            // Unlike Extornar, a credit note that already has a reversal reference is rejected
            // here too.
            DocExtorno extorno = new DocExtorno(documento);

            // VERIFICA SE TIPO DE DOCUMENTO NÃO É NULO
            if (extorno._doc.TipoDocumento == null)
                return ExtornoResult.TipoDesconhecido();


            // VERIFICA SE JÁ ESTÁ EXTORNADO
            if (extorno._doc.refDocumentoExtorno > 0)
                return ExtornoResult.DocumentoJaExtornado();
  

            // Only top-ups, the two invoice types and credit notes can be reversed on import.
            switch (extorno._doc.TipoDocumento.Tipo)
            {
                case QuabeLor.Types.Enums2.TiposDocumento.Carregamento:
                    {
                        return extorno.CarregamentoSIGE2(data, serie);
                    }
                case QuabeLor.Types.Enums2.TiposDocumento.Factura:
                    {
                        return extorno.FacturaSIGE2(data, serie);
                    }
                case QuabeLor.Types.Enums2.TiposDocumento.FacturaSimplificada:
                    {
                        return extorno.FacturaSIGE2(data, serie);
                    }
                case QuabeLor.Types.Enums2.TiposDocumento.NotaCredito:
                    {
                        return extorno.NotaCreditoSIGE2(data, serie);
                    }
            }

            // Types not matched in the switch end here.
            return ExtornoResult.EsteTipoDocumentoNaoPodeSerExtornado(); 
        }



        /// <param name="documento">Documento a ser extornado.</param>
        /// <param name="doc">Retorna o novo documento.</param>
        /// <param name="data">Data do sistema.</param>
        /// <returns></returns>
        internal static ExtornoResult Restituir(bool TransStart, Documento documento ,out Documento doc, 
            DateTime data, bool testaSaldo, decimal valor, DocumentoPagamentoList dp)
        {
            
            // The transaction is opened before validation, so each exit below closes it with the
            // same flag.
            MioApplication.SIGE.Database.StartTransactionIfStartedByMe(TransStart);
            
            try
            {
                // Cleared inside the try; the catch clears it again, since an exception may come
                // after Recibo has assigned it.
                doc = null;

                if (documento == null)
                {
                    MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                    return ExtornoResult.Documento_não_indicado();
                }
                    

                // Same type check as Extornar, but there is no already-reversed check on this
                // path.
                DocExtorno extorno = new DocExtorno(documento);

                // VERIFICA SE TIPO DE DOCUMENTO NÃO É NULO
                if (extorno._doc.TipoDocumento == null)
                {
                    MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                    return ExtornoResult.TipoDesconhecido();
                }   

                ExtornoResult result;
    			// Only the listed payment-related types can be refunded; the rest are reported as
    			// unknown types.
    			switch (extorno._doc.TipoDocumento.Tipo)
    			{
                    case Types.Enums2.TiposDocumento.VendaAVencimento:
    				case Types.Enums2.TiposDocumento.Recibo:
    				case Types.Enums2.TiposDocumento.NotaCredito:
    				case Types.Enums2.TiposDocumento.AnulaDocumento:
    				case Types.Enums2.TiposDocumento.AnulaNotaCredito:
    					{
                            // Recibo runs with false inside this method's transaction and with
                            // restituicao true, so it uses the refund series, the given amount and
                            // no already-reversed check.
                            result = extorno.Recibo(false, out doc, data, true, valor, dp);
                            if (result.IsOk())
                                MioApplication.SIGE.Database.CommitIfStartedByMe(TransStart);
                            else
                                MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                            return result;
    					}
    				// Unsupported types roll back the transaction opened above.
    				default:
    					MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
    					return ExtornoResult.TipoDesconhecido();
    			}
    
            }
            catch (Exception err)
            {
                // Exceptions roll back and return the exception message as the error.
                MioApplication.SIGE.Database.RollbackIfStartedByMe(TransStart);
                doc = null;
                return ExtornoResult.ErrorMessage(err.Message);
            }
        }


    #region Exclusivo do POS

        /// <summary>
        /// Same defaults as the short public Extornar: current application time, balance check on,
        /// series chosen by type.
        /// </summary>
        internal static ExtornoResult ExtornarBase(bool TransStart, Documento documento, out Documento doc,
DocumentoPagamentoList dp)
        {
            return Extornar(TransStart, documento, out doc, MioApplication.SIGE.Now, true, dp);
        }

    #endregion

#endregion
    }
}
