/*
 * Sells a user's selected orders. The session builds the list of orders for sale from the user and
 * the account. Order checks that something is selected and that the balance covers it, then writes
 * one sale document holding the selected lines. Errors come back as
 * PosEncomendasOrderSessionResult values rather than as exceptions.
 */
using System;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Documentos;
using QuabeLor.Business;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Strings;
using QuabeLor.Types.Enums;


namespace QuabeLor.Sige3.Encomendas
{
    public class PosEncomendasOrderSession
    {
        /// <summary>
        /// Classe que trata a venda de encomendas de utilizadores
        /// </summary>
        /// 

        private Utilizador _ut;
        private UtilizadorConta _conta;
        private EncomendasForSale _Encomendas;

        public PosEncomendasOrderSession(Utilizador ut, UtilizadorConta conta)
        {
            _ut = ut;
            _conta = conta;
            _Encomendas = new EncomendasForSale(_ut, _conta);
        }

        public EncomendasForSale Encomendas
        {
            get
            {
                return _Encomendas;
            }
        }

        public PosEncomendasOrderSessionResult Order(bool TransStart)
        {
            if (_Encomendas.IsNoneSelected())
                return new PosEncomendasOrderSessionResult(PosEncomendasOrderSessionResult.Results.NenhumLivroSeleccionado);

            // Same balance rule as for deposits: the total plus the balance, less the credit limit
            // on credit accounts, must not exceed zero. For example, a total of 30 with a balance
            // of -40 on a non-credit account gives -10 and passes.
            if (_Encomendas.GetTotal(true).SomadoCom(_conta.Saldo - ((_conta.Tipo == ContaTipos.Credito) ? _ut.LimiteCredito : 0)).IsGreaterThanZero())
                return new PosEncomendasOrderSessionResult(PosEncomendasOrderSessionResult.Results.SaldoInsuficiente);

            // The transaction belongs to this call only when TransStart is true. CreateDocument
            // runs with false so its insert joins it.
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try
            {
                //criar documento
                PosDocumentOrderResult result = CreateDocument(false);
                if (!result.Ok)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return new PosEncomendasOrderSessionResult(result);
                }

                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                return new PosEncomendasOrderSessionResult(result);
            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return new PosEncomendasOrderSessionResult(ex);
            }

        }

        private PosDocumentOrderResult CreateDocument(bool TransStart)
        {
            //guarda documento
            try
            {
                //documento
                DateTime dt = Sige3AppBase.Now;
                // Uses the order series for the current date; a missing series ends with
                // SerieError before anything is written.
                TipoDocumentoSerie serie = QuabeLor.Business.MioApplication.SIGE.Params.Serie.GetSerie(dt, TipoConfiguracaoSerie.Encomendas, null);
                if (serie == null)
                    return new PosDocumentOrderResult(PosDocumentOrderResult.Results.SerieError);

                Documento doc = new Documento(Sige3AppBase.Database);
                doc.FillUtilizador(serie, dt, _conta);
                // Only selected orders add lines.
                Encomendas.FillDocLines(doc);

                InsertAndIntegrateResult _result = doc.InsertAndIntegrate(TransStart, null, null);
                if (!_result.IsOk())
                {
                    return new PosDocumentOrderResult(_result.GetErrorMessage());
                }

                return new PosDocumentOrderResult(doc);
            }
            catch (Exception ex)
            {
                return new PosDocumentOrderResult(ex);
            }

        }
    }
}
