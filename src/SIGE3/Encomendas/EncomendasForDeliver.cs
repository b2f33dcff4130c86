/*
 * Loads a user's orders that are ready to be delivered or cancelled and keeps those the chosen
 * account may pay for (and, for delivery, those still in stock), wrapping each as a selectable
 * line. Totals are summed over all lines or over selected ones only. Selection changes on any line
 * are re-raised as one list-level event. The owning session then asks the list to add its lines to
 * a sale or cancellation document.
 */
using System.Collections.Generic;

using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Pos;
using QuabeLor.Sige3.Data;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Sige3.Encomendas
{
    public class EncomendasForDeliver : List<EncomendaForDeliver>
    {
        #region Events

        public delegate void EventOnSelectionChanged();
        public event EventOnSelectionChanged OnSelectionChanged;
        private void RaiseOnSelectionChanged()
        {
            if (OnSelectionChanged != null)
                OnSelectionChanged();
        }

        #endregion

        #region Builders

        private UtilizadorConta _conta;
        private Utilizador _ut;

        /// <summary>
        /// Cancel chooses which orders are loaded and skips the stock check. The list is filled
        /// here, so it is complete once constructed.
        /// </summary>
        internal EncomendasForDeliver(Utilizador ut, UtilizadorConta conta, bool Cancel)
        {
            _ut = ut;
            _conta = conta;
            InitList(Cancel);
        }

        #endregion

        public Utilizador Utilizador { get { return _ut; } }

        #region List

        /// <summary>
        /// Folds each line's Total into a running PrecoProduto that starts from zero. With
        /// onlySelected false every line counts, and an empty list yields zero.
        /// </summary>
        public PrecoProduto GetTotal(bool onlySelected)
        {
            PrecoProduto ret = PrecoProduto.Zero();

            foreach (EncomendaForDeliver b in this)
                if (!onlySelected || b.Selected)
                    ret = ret.SomadoCom(b.Total);

            return ret;
        }

        public PrecoProduto GetPago(bool onlySelected)
        {
            PrecoProduto ret = PrecoProduto.Zero();

            foreach (EncomendaForDeliver b in this)
                if (!onlySelected || b.Selected)
                    ret = ret.SomadoCom(b.Pago);

            return ret;
        }

        /// <summary>
        /// The session uses the selected-only sum as the amount still owed when it checks balances.
        /// </summary>
        public PrecoProduto GetFaltaPagar(bool onlySelected)
        {
            PrecoProduto ret = PrecoProduto.Zero();

            foreach (EncomendaForDeliver b in this)
                if (!onlySelected || b.Selected)
                    ret = ret.SomadoCom(b.FaltaPagar);

            return ret;
        }

        #endregion

        #region Records

        private void InitList(bool Cancel)
        {
            tblEncomendaOrder_List list = new tblEncomendaOrder_List();

            list.SelectByUtilizadorForDeliver(_ut.ID, Cancel);

            // Walks backwards so that RemoveAt does not shift entries not yet visited. Without
            // Cancel, a product is dropped if the account check fails or the product is sold out;
            // when cancelling, only the account check applies.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (!VerificaConta(_conta, list[i].Produto))
                    list.RemoveAt(i);
                else if (!Cancel && !ExisteStock(list[i].Produto))
                    list.RemoveAt(i);
            }

            FillList(list);
        }

        private bool ExisteStock(Produto produto)
        {
            return !produto.IsEsgotado();
        }

        /// <summary>
        /// A null account rejects every product. Each listed account type needs its matching
        /// product flag; any other account type accepts the product.
        /// </summary>
        private bool VerificaConta(UtilizadorConta conta, Produto Produto)
        {
            if (conta == null)
                return false;
            
            if (conta.Tipo == ContaTipos.Livros && !Produto.SubLivro_Active)
                return false;

            if (conta.Tipo == ContaTipos.Utilizador && !Produto.Sub_Active)
                return false;

            if (conta.Tipo == ContaTipos.VisitaEstudo && !Produto.VisitaEstudo_Active)
                return false;

            if (conta.Tipo == ContaTipos.Apoio && !Produto.Apoio_Active)
                return false;

            if (conta.Tipo == ContaTipos.VisitaEstudo && !Produto.VisitaEstudo_Active)
                return false;

            return true;
        }

        private void FillList(tblEncomendaOrder_List list)
        {
            foreach (tblEncomendaOrder encomenda in list)
                AddEncomenda(encomenda);
        }

        private void AddEncomenda(tblEncomendaOrder Encomenda)
        {
            // The price is computed for the user and their class, with 0 as the class when there
            // is no user.
            EncomendaForDeliver b = new EncomendaForDeliver(Encomenda, Encomenda.Produto.GetPrecoProduto(null, _ut, (_ut != null ? _ut.refUtilizadorClasse : 0)));
            // Subscribing here lets a selection change on any line reach this list's listeners
            // through RaiseOnSelectionChanged.
            b.OnSelectionChanged += new EncomendaForDeliver.EventOnSelectionChanged(b_OnSelectionChanged);
            Add(b);
        }

        void b_OnSelectionChanged()
        {
            RaiseOnSelectionChanged();
        }

        #endregion

        /// <summary>
        /// Passes the document to every line, whether or not Selected is set.
        /// </summary>
        internal void DocumentAddLines(Documento doc)
        {
            foreach (EncomendaForDeliver b in this)
                b.DocumentAddLine(doc);
        }

         /// <summary>
         /// saldores is handed by reference to each line in turn, so any reassignment one line
         /// makes is seen by the next line.
         /// </summary>
         internal void DocumentAddLines(Documento doc, AnaliseSaldoResult saldores)
        {
            foreach (EncomendaForDeliver b in this)
                b.DocumentAddLine(doc, ref saldores);
        }

        internal void DocumentAddLinesCancel(Documento doc)
        {
            foreach (EncomendaForDeliver b in this)
                b.DocumentAddLineCancel(doc);
        }

        #region Outros

        /// <summary>
        /// Also returns true for an empty list.
        /// </summary>
        internal bool IsNoneSelected() {
            foreach (EncomendaForDeliver e in this)
                if (e.Selected)
                    return false;

            return true;
        }

        #endregion
    }
}
