/*
 * Builds the list of scheduled products a user can buy with a given account. Rows selected for the
 * user are filtered by validity, reduced to one row per product, and wrapped as selectable sale
 * lines. Selection changes on lines are re-raised as one list event. GetTotal sums the prices, and
 * FillDocLines passes a document to each line so it can add its line.
 */
using System;
using System.Collections.Generic;

using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Documentos;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Data;

namespace QuabeLor.Sige3.Encomendas
{
    public class EncomendasForSale : List<EncomendaForSale>
    {
        #region Events

        public event EventOnSelectionChanged OnSelectionChanged;
        public delegate void EventOnSelectionChanged();
        private void RaiseOnSelectionChanged()
        {
            if (OnSelectionChanged != null)
                OnSelectionChanged();
        }

        #endregion

        #region Builders

        private Utilizador _ut;
        private UtilizadorConta _conta;

        /// <summary>
        /// With a null user or account, nothing is queried and the list stays empty. Invalid rows
        /// are removed before duplicates are merged, so a cheaper but invalid row cannot displace a
        /// valid one.
        /// </summary>
        internal EncomendasForSale(Utilizador ut, UtilizadorConta conta)
        {
            _ut = ut;
            _conta = conta;

            tblEncomendasScheduleProduto_List list = new tblEncomendasScheduleProduto_List();

            if (ut != null && conta != null)
            {
                list.SelectForSale(ut.UtilizadorID);

                RemoveInvalid(list);

                list = RemoveRepetidas(list);

                FillList(list);
            }
        }

        /// <summary>
        /// Keeps the first row for each product, then replaces it whenever a later row for that
        /// product has a strictly lower total at the current time for this user. Example: totals
        /// 10, 8, 8 for one product keep the first row priced 8, because a tie leaves the earlier
        /// row in place.
        /// </summary>
        private tblEncomendasScheduleProduto_List RemoveRepetidas(tblEncomendasScheduleProduto_List list)
        {
            tblEncomendasScheduleProduto_List ret = new tblEncomendasScheduleProduto_List();

            // Reading the clock once gives every price comparison the same instant.
            DateTime now = Sige3AppBase.Now;

            for (int i = 0; i < list.Count; i++)
            {
                int iExiste = ret.IndexOfProduto(list[i].refProduto);

                if (iExiste == -1)
                    ret.Add(list[i]);
                else
                {
                    PrecoProduto preco1 = ret[iExiste].GetPreco(now, _ut);
                    PrecoProduto preco2 = list[i].GetPreco(now, _ut);

                    if (preco1.Total > preco2.Total)
                        ret[iExiste] = list[i];
                }
            }

            return ret;
        }

        private void RemoveInvalid(tblEncomendasScheduleProduto_List list)
        {
            // Walks backwards so that a removal does not skip the following row.
            for (int i = list.Count - 1; i >= 0; i--)
                if (!IsValid(list[i]))
                    list.RemoveAt(i);
        }

        private bool IsValid(tblEncomendasScheduleProduto Encomenda)
        {
            if (!Encomenda.IsValidForSale(_ut, _conta))
                return false;

            return true;
        }

        private void FillList(tblEncomendasScheduleProduto_List list)
        {
            foreach (tblEncomendasScheduleProduto encomenda in list)
            {
                EncomendaForSale ef = new EncomendaForSale(encomenda, _ut);
                ef.OnSelectionChanged += new EncomendaForSale.EventOnSelectionChanged(b_OnSelectionChanged);
                Add(ef);
            }
        }

        void b_OnSelectionChanged()
        {
            RaiseOnSelectionChanged();
        }

        #endregion

        #region Records

        internal void FillDocLines(Documento doc)
        {
            foreach (EncomendaForSale b in this)
                b.AddDocLine(doc);
        }
        
        #endregion

        #region List

        public PrecoProduto GetTotal(bool onlySelected)
        {
            // Starts from a zero price and adds each line's Preco; an empty list or an empty
            // selection yields zero.
            PrecoProduto ret = new PrecoProduto(0, 0);

            foreach (EncomendaForSale b in this)
                if (!onlySelected || b.Selected)
                    ret = ret.SomadoCom(b.Preco);

            return ret;
        }
        #endregion

        #region Outros

        internal bool IsNoneSelected() {
            foreach (EncomendaForSale e in this)
                if (e.Selected)
                    return false;

            return true;
        }


        #endregion
    }
}
