/*
 * Builds the list of deposits a user can buy, keeps one offer per product, and turns the selected
 * ones into a sale document plus a Caucao record. The constructor loads the offers for the user,
 * drops those that fail IsValidForSale, keeps the cheapest per product and wraps each one. Item
 * selection events are forwarded through this list's own event. Order checks the selection and the
 * balance, then creates the document inside a transaction it may own.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.CAES;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.MB;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Sige3.Encomendas;
using QuabeLor.Business.Documentos;
using QuabeLor.Types.Enums;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Data;


namespace QuabeLor.Sige3.Caucoes
{
    public class CaucoesForSale:List<CaucaoForSale>
    {
        /// <summary>
        /// Lista de todas as cauções à venda ao utilizador
        /// </summary>
        /// 
        
        private Utilizador _ut;
        private UtilizadorConta _conta;

        public CaucoesForSale(Utilizador ut, UtilizadorConta conta)
        {
            _ut = ut;
            _conta = conta;

            ProdutoCaucaoList list = new ProdutoCaucaoList(Sige3AppBase.Database);
            // With no user or no account the list stays empty.
            if (ut != null && conta != null)
            {
                list.SelectForSale(ut.UtilizadorID);
               RemoveInvalid(list);
               list = RemoveRepetidas(list);
               FillList(list);
            }
        }


        /// <summary>
        /// Keeps one offer per product: the one with the lower total at the current time. On a tie,
        /// the offer read first stays. For example, offers of 10 and 8 for the same product leave
        /// only the 8.
        /// </summary>
        private ProdutoCaucaoList RemoveRepetidas(ProdutoCaucaoList list)
        {
            ProdutoCaucaoList removids = new ProdutoCaucaoList(Sige3AppBase.Database);
            DateTime dt = Sige3AppBase.Now;

            for (int i = 0; i < list.Count; i++)
            {
                int index = removids.IndexOfProduto(list[i].refProduto);
                if (index == -1) removids.Add(list[i]);

                else
                {
                    PrecoProduto carregado = (removids[index].GetPreco(dt, _ut));
                    PrecoProduto novo = list[i].GetPreco(dt, _ut);
                    if (((IPreco)carregado).Total > ((IPreco)novo).Total)
                        removids[index] = list[i];
                }
            }
            return removids;
        }

        private void RemoveInvalid(ProdutoCaucaoList list)
        {
            // Walks backwards so RemoveAt does not shift entries that have not been checked yet.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (!IsValid(list[i])) list.RemoveAt(i);
            }
        }

        private bool IsValid(ProdutoCaucao Encomenda)
        {
            if (!Encomenda.IsValidForSale(_ut, _conta)) return false;
            return true;
        }

        private void FillList(ProdutoCaucaoList list)
        {
            foreach (ProdutoCaucao cau in list)
            {
                CaucaoForSale cfs = new CaucaoForSale(cau, _ut);
                // Each item's selection change is relayed to this list's subscribers.
                cfs.OnSelectionChanged += new CaucaoForSale.EventOnSelectionChanged(b_OnSelectionChanged);
                Add(cfs);
            }
        }


        void b_OnSelectionChanged(CaucaoForSale caucao)
        {
            RaiseOnSelectionChanged(caucao);
        }

        internal void FillDocLines(Documento doc)
        {
            foreach (CaucaoForSale si in this)
                si.AddDocLine(doc);
        }

        /// <summary>
        /// Sums every item when onlySelected is false and only the selected ones otherwise; an
        /// empty list gives a zero price.
        /// </summary>
        public PrecoProduto GetTotal(bool onlySelected)
        {
            PrecoProduto pp = new PrecoProduto(0, 0);
            foreach (CaucaoForSale item in this)
            {
                if ((!onlySelected || item.Selected))
                    pp = pp.SomadoCom(item.Preco);
            }
            return pp;
        }

        /// <summary>
        /// Returns the first selected item, or null when none is selected.
        /// </summary>
        public CaucaoForSale GetSelected() 
        {
            foreach (CaucaoForSale item in this)
            {
                if ((item.Selected))
                    return item;
            }
            return null;
        }

        public delegate void EventOnSelectionChanged(CaucaoForSale caucao);
        public event EventOnSelectionChanged OnSelectionChanged;
        private void RaiseOnSelectionChanged(CaucaoForSale caucao)
        {
            if (OnSelectionChanged != null)
                OnSelectionChanged(caucao);
        }

        internal bool IsNoneSelected()
        {
            foreach (CaucaoForSale item in this)
            {
                if (item.Selected) return false;
            }
            return true;
        }

        public PosCaucaoOrderSessionResult Order(bool TransStart)
        {
            if (IsNoneSelected())
                return new PosCaucaoOrderSessionResult(PosCaucaoOrderSessionResult.Results.NenhumaCaucaoSeleccionada);

            // The total plus the balance, less the credit limit on credit accounts, must not be
            // above zero. With a total of 20 and a balance of -15, a non-credit account gets 5 and
            // is refused. A credit account with a limit of 10 gets -5 and goes on.
            if (GetTotal(true).SomadoCom(_conta.Saldo - ((_conta.Tipo == ContaTipos.Credito) ? _ut.LimiteCredito : 0)).IsGreaterThanZero())    
                return new PosCaucaoOrderSessionResult(PosCaucaoOrderSessionResult.Results.SaldoInsuficiente);

            // TransStart says whether this call owns the transaction. CreateDocument gets false so
            // that the document insert and the Caucao insert join it.
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try
            {
                //criar documento
                PosDocumentOrderResult result = CreateDocument(false);
                // CreateDocument reports its failures, exceptions included, through its result, so
                // this rollback covers both.
                if (!result.Ok)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return new PosCaucaoOrderSessionResult(result);
                }

                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                return new PosCaucaoOrderSessionResult(result);
            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return new PosCaucaoOrderSessionResult(ex);
            }

        }

        private PosDocumentOrderResult CreateDocument(bool TransStart)
        {
            //guarda documento
            try
            {
                //documento
                DateTime dt = Sige3AppBase.Now;
                // The series is chosen by date for deposit sales; without one, no document is
                // written.
                TipoDocumentoSerie serie = QuabeLor.Business.MioApplication.SIGE.Params.Serie.GetSerie(dt, TipoConfiguracaoSerie.VendaCaucoesDevolverCaucoes, null);
                if (serie == null)
                    return new PosDocumentOrderResult(PosDocumentOrderResult.Results.SerieError);

                Documento doc = new Documento(Sige3AppBase.Database);
                doc.IsCaucao = true;
                doc.FillUtilizador(serie, dt, _conta);
                FillDocLines(doc);

                InsertAndIntegrateResult _result = doc.InsertAndIntegrate(TransStart, null, null);
                if (!_result.IsOk())
                {
                    return new PosDocumentOrderResult(_result.GetErrorMessage());
                }

                // The Caucao row points at the inserted document and takes its description and
                // delivered value from the first selected item only.
                Caucao cau = new Caucao(Sige3AppBase.Database);
                cau.Data = Sige3AppBase.Now;
                cau.Descricao = GetSelected().Produto.Descricao;
                cau.refDocumento = ((IDBEntityBase)_result.Documento).ID;
                cau.refUtilizador = _ut.ID;
                cau.ValorEntregue = GetSelected().Preco.Valor;
                cau.Insert();
                
                return new PosDocumentOrderResult(doc);
            }
            catch (Exception ex)
            {
                return new PosDocumentOrderResult(ex);
            }

        }
  }
}
