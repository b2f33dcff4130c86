/*
 * Drives the delivery or cancellation of a user's pending orders at the point of sale. The
 * constructor resolves the account and loads the orders. DeliverOrder and CancelOrder then check
 * the selection, pass TransStart to the database's StartTransactionIfStartedByMe,
 * CommitIfStartedByMe and RollbackIfStartedByMe calls, build a document from the list, insert and
 * integrate it, and then commit or roll back. Before a sale, TestSaldoToSell decides whether the
 * account balance covers the selected amount on its own, only with a transfer from the treasury
 * account, or not at all. DeliverOrder and CancelOrder turn exceptions into result objects instead
 * of throwing.
 */
using System;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Sige3.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Types.Enums;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Pos;

namespace QuabeLor.Sige3.Encomendas
{
    public class PosEncomendasDeliverSession
    {

        #region Builders

        private Utilizador _ut;
        private UtilizadorConta _conta;
        private EncomendasForDeliver _Encomendas;

        #endregion
       
        /// <summary>
        /// When no account is given, the user's account from GetConta is used, so ut must not be
        /// null in that case. The orders are loaded with the same Cancel flag.
        /// </summary>
        public PosEncomendasDeliverSession(Utilizador ut, UtilizadorConta conta, bool Cancel)
        {
            _ut = ut;
            
            if (conta == null)
                _conta = _ut.GetConta();
            else
                _conta = conta;


            _Encomendas = new EncomendasForDeliver(_ut, _conta, Cancel);
        }
        public Utilizador Utilizador { get { return _ut; } }
        public EncomendasForDeliver Encomendas { get { return _Encomendas; } }

        /// <summary>
        /// An exception from building the sale document becomes an error result; a document result
        /// that is not ok becomes ErroCriarDocumento.
        /// </summary>
        public PosEncomendasDeliverResult DeliverOrder(bool TransStart)
        {
            try
            {
                CreateSellDocumentResult doc = CreateSellDocument(TransStart);
                return new PosEncomendasDeliverResult(doc);
            }
            catch (Exception ex)
            {
                return new PosEncomendasDeliverResult(ex);
            }

        }

        public PosEncomendasOrderAbortResult CancelOrder(bool TransStart)
        {
            try
            {
                CreateCancelDocumentResult doc = CreateCancelDocument(TransStart, _conta);
                return new PosEncomendasOrderAbortResult(doc);
            }
            catch (Exception ex)
            {
                return new PosEncomendasOrderAbortResult(ex);
            }

        }

        /// <summary>
        /// The balance and selection checks run before the transaction opens, so their early
        /// returns need no rollback. Every later failure path rolls back before it returns.
        /// </summary>
        private CreateSellDocumentResult CreateSellDocument(bool TransStart)
        {

            decimal valor_transferido;

            AnaliseSaldoResult analiseSaldores = TestSaldoToSell();

            if (!analiseSaldores.IsOk())
                return new CreateSellDocumentResult(CreateSellDocumentResult.Results.SaldoInsuficiente);

            if (_Encomendas.IsNoneSelected())
                return new CreateSellDocumentResult(CreateSellDocumentResult.Results.NenhumLivroSeleccionado);

            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);

            try
            {
                // Without a series configured for agent billing at the current time, no document
                // is built, so the transaction is rolled back and SerieNull is reported.
                TipoDocumentoSerie Serie = QuabeLor.Business.MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.FacturarComAgente, null);
                if (Serie == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return new CreateSellDocumentResult(CreateSellDocumentResult.Results.SerieNull);
                }

                Documento Documento = new Documento(Sige3AppBase.Database);
                Documento.FillUtilizador(Serie, Sige3AppBase.Now, _conta);


                // When the balance is enough only with a transfer, the analysis is passed to the
                // lines; otherwise the lines are added without it.
                if (!analiseSaldores.IsOkWithTransferencia())
                {
                    _Encomendas.DocumentAddLines(Documento);
                }
                else
                {
                    _Encomendas.DocumentAddLines(Documento, analiseSaldores);
                }


                // The sum of the line prices with VAT is taken as the transferred amount, and a
                // negative total marks a refund transfer.
                valor_transferido = ExisteTransferencia(Documento);

                // Refund transfers are refused outright when the POS parameter forbids them. When
                // they are allowed, an OnNeedTranfer handler must approve the amount, and with no
                // handler the sale is refused.
                if (QuabeLor.Business.MioApplication.SIGE.POS.Params.PermiteTransferirReembolso == false && valor_transferido < 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return new CreateSellDocumentResult(CreateSellDocumentResult.Results.NaoPodeTransferir);
                }

                if (QuabeLor.Business.MioApplication.SIGE.POS.Params.PermiteTransferirReembolso == true && valor_transferido < 0)
                {
                    if (!RaiseOnCanTranfer(valor_transferido))
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                        return new CreateSellDocumentResult(CreateSellDocumentResult.Results.NaoPodeTransferir);
                    }

                }


                // An insert or integration failure rolls back and reports the returned message as
                // ErrorMensagem.
                InsertAndIntegrateResult res = Documento.InsertAndIntegrate(false, null, null);
                if (!res.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return new CreateSellDocumentResult(res.GetErrorMessage());
                }

                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                return new CreateSellDocumentResult(Documento);
            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return new CreateSellDocumentResult(ex);
            }

        }

        /// <summary>
        /// Example: lines of 12.30 and -20.00 give -7.70.
        /// </summary>
        private decimal ExisteTransferencia(Documento doc)
        {
            decimal valor_transf = 0;
            
            for (int i = 0; i < doc.Linhas.Count; i++)
            {
                valor_transf = valor_transf + doc.Linhas[i].Preco1ComIva;
            }

            return valor_transf;
        }

        /// <summary>
        /// Works on the selected lines' outstanding amount. For Livros, Valor is paid from the
        /// account first and the treasury account covers the rest. Example: with balance 30 and
        /// treasury 50, owing 60 gives SoComTransferencia(30, 30), while owing 90 gives
        /// Insuficiente(10).
        /// </summary>
        public AnaliseSaldoResult TestSaldoToSell()
        {
            UtilizadorConta conta_complementar;

            if (_conta.Tipo == ContaTipos.Livros)
            {
                conta_complementar = _ut.GetConta(ContaTipos.Tesouraria);

                if (_conta.GetSaldoComCreditoInv() >= _Encomendas.GetFaltaPagar(true).Valor)
                    return AnaliseSaldoResult.Ok();

                if (_conta.GetSaldoComCreditoInv() + conta_complementar.GetSaldoComCreditoInv() < _Encomendas.GetFaltaPagar(true).Valor)
                    return AnaliseSaldoResult.Insuficiente((_Encomendas.GetFaltaPagar(true).Valor - (_conta.GetSaldoComCreditoInv() + conta_complementar.GetSaldoComCreditoInv())));

                return AnaliseSaldoResult.SoComTransferencia(_conta.GetSaldoComCreditoInv(), _Encomendas.GetFaltaPagar(true).Valor - _conta.GetSaldoComCreditoInv());
            }

            // For VisitaEstudo, the treasury account must cover Valor on its own, and the account
            // itself then covers Valor2, with any shortfall moved by transfer. Example: treasury
            // 40, account 10, Valor 20 and Valor2 30 pass the first check and fail the Valor2
            // check. Their combined 50 equals the total of 50, so the result is
            // SoComTransferencia(10, 40).
            if (_conta.Tipo == ContaTipos.VisitaEstudo)
            {
                conta_complementar = _ut.GetConta(ContaTipos.Tesouraria);

                if (conta_complementar.GetSaldoComCreditoInv() < _Encomendas.GetFaltaPagar(true).Valor)
                    return AnaliseSaldoResult.Insuficiente((_Encomendas.GetFaltaPagar(true).Valor - conta_complementar.GetSaldoComCreditoInv()));

                if (_conta.GetSaldoComCreditoInv() >= _Encomendas.GetFaltaPagar(true).Valor2)
                    return AnaliseSaldoResult.Ok();

                if (_conta.GetSaldoComCreditoInv() + conta_complementar.GetSaldoComCreditoInv() < _Encomendas.GetFaltaPagar(true).Valor + _Encomendas.GetFaltaPagar(true).Valor2)
                    return AnaliseSaldoResult.Insuficiente((_Encomendas.GetFaltaPagar(true).Valor + _Encomendas.GetFaltaPagar(true).Valor2 - (_conta.GetSaldoComCreditoInv() + conta_complementar.GetSaldoComCreditoInv())));

                return AnaliseSaldoResult.SoComTransferencia(_conta.GetSaldoComCreditoInv(), (_Encomendas.GetFaltaPagar(true).Valor + _Encomendas.GetFaltaPagar(true).Valor2 - _conta.GetSaldoComCreditoInv()));
            }

            // Utilizador accounts follow the same rules as VisitaEstudo.
            if (_conta.Tipo == ContaTipos.Utilizador)
            {
                conta_complementar = _ut.GetConta(ContaTipos.Tesouraria);

                if (conta_complementar.GetSaldoComCreditoInv() < _Encomendas.GetFaltaPagar(true).Valor)
                    return AnaliseSaldoResult.Insuficiente((_Encomendas.GetFaltaPagar(true).Valor - conta_complementar.GetSaldoComCreditoInv()));

                if (_conta.GetSaldoComCreditoInv() >= _Encomendas.GetFaltaPagar(true).Valor2)
                    return AnaliseSaldoResult.Ok();

                if (_conta.GetSaldoComCreditoInv() + conta_complementar.GetSaldoComCreditoInv() < _Encomendas.GetFaltaPagar(true).Valor + _Encomendas.GetFaltaPagar(true).Valor2)
                    return AnaliseSaldoResult.Insuficiente((_Encomendas.GetFaltaPagar(true).Valor + _Encomendas.GetFaltaPagar(true).Valor2 - (_conta.GetSaldoComCreditoInv() + conta_complementar.GetSaldoComCreditoInv())));

                return AnaliseSaldoResult.SoComTransferencia(_conta.GetSaldoComCreditoInv(), (_Encomendas.GetFaltaPagar(true).Valor + _Encomendas.GetFaltaPagar(true).Valor2 - _conta.GetSaldoComCreditoInv()));
            }

            // Any other account type must cover Valor from its own balance, with no transfer
            // option.
            if (_conta.GetSaldoComCreditoInv() >= _Encomendas.GetFaltaPagar(true).Valor)
                return AnaliseSaldoResult.Ok();

            return AnaliseSaldoResult.Insuficiente((_Encomendas.GetFaltaPagar(true).Valor - _conta.GetSaldoComCreditoInv()));
            
        }


        /// <summary>
        /// Takes the account explicitly. It follows the sale flow but uses the cancellation series
        /// and has no balance check or transfer handling.
        /// </summary>
        private CreateCancelDocumentResult CreateCancelDocument(bool TransStart, UtilizadorConta conta)
        {
            if (_Encomendas.IsNoneSelected())
                return new CreateCancelDocumentResult(CreateCancelDocumentResult.Results.NenhumLivroSeleccionado);

            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);

            try
            {
                DateTime now = Sige3AppBase.Now;

                TipoDocumentoSerie Serie = QuabeLor.Business.MioApplication.SIGE.Params.Serie.GetSerie(now, TipoConfiguracaoSerie.FacturarComAgente_Cancel, null);
                if (Serie == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return new CreateCancelDocumentResult(CreateCancelDocumentResult.Results.SerieNull);
                }

                Documento Documento = new Documento(Sige3AppBase.Database);
                Documento.FillUtilizador(Serie, now, conta);

                _Encomendas.DocumentAddLinesCancel(Documento);

                InsertAndIntegrateResult res = Documento.InsertAndIntegrate(false, null, null);
                if (res.IsOk())
                {
                    Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                    return new CreateCancelDocumentResult(Documento);
                }

                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return new CreateCancelDocumentResult(res.GetErrorMessage());
            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return new CreateCancelDocumentResult(ex);
            }
        }


        #region Eventos

        /// <summary>
        /// Handlers receive the negative transfer amount and return true to allow it; the sale
        /// proceeds only on true.
        /// </summary>
        public delegate bool EventOnNeedTranfer(decimal valor);
        public event EventOnNeedTranfer OnNeedTranfer;
        private bool RaiseOnCanTranfer(decimal valor)
        {
            if (OnNeedTranfer == null)
                return false;

            return OnNeedTranfer(valor);
        }


        #endregion
    }
}
