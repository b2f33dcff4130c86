/*
 * Builds flat lists of bookable meal entries from meal agendas, one entry per agenda date, and
 * filters them by period, date or day. Static selectors load agendas from the application database
 * by date, by period or in full, convert them through GetAsRefeicaoParaMarcacao, and sometimes
 * narrow the result further. Instance helpers search or filter a list that is already built and
 * return new lists instead of changing it.
 */
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using System;
using System.Collections.Generic;

namespace QuabeLor.Sige3.Refeicoes
{

    public class RefeicaoParaMarcacaoList : List<RefeicaoParaMarcacao>
    {
        /// <summary>
        /// Private, so only this class creates empty lists, as the filter helpers do for their
        /// results.
        /// </summary>
        private RefeicaoParaMarcacaoList() : base() { }
        internal RefeicaoParaMarcacaoList(RefeicaoAgendaList list) : base()
        {
            Init(list);
        }

        internal RefeicaoParaMarcacaoList(RefeicaoAgenda ra) : base()
        {
            Init(ra);
        }

        /// <summary>
        /// Flattens each agenda's own entry list in agenda order; a null list leaves this list
        /// empty.
        /// </summary>
        private void Init(RefeicaoAgendaList list)
        {
            if (list == null) return;
            foreach (RefeicaoAgenda ra in list)
                foreach (RefeicaoParaMarcacao rpm in ra.GetRefeicaoParaMarcacaoList())
                    Add(rpm);
        }

        private void Init(RefeicaoAgenda ra)
        {
            if (ra == null) return;
            // Adds one entry per day listed in the agenda's Dias, each pointing back to the
            // agenda.
            foreach (DateTime dt in ra.Dias)
                Add(new RefeicaoParaMarcacao(dt, ra));
        }


        /// <summary>
        /// Loads the agendas active on the given date, then keeps only the entries that IsSame
        /// reports as matching both the period and the date.
        /// </summary>
        internal static RefeicaoParaMarcacaoList GetDisponiveis1(Utilizador ut, Periodo periodo, DateTime data)
        {
            RefeicaoAgendaList ral = new RefeicaoAgendaList(Sige3AppBase.Database);
            ral.SelectByData(data);

            return ral.GetAsRefeicaoParaMarcacao().GetByPeriodoDate(periodo, data);
        }

        private RefeicaoParaMarcacaoList GetByPeriodoDate(Periodo periodo, DateTime data)
        {
            RefeicaoParaMarcacaoList lista = new RefeicaoParaMarcacaoList();
            // A missing period yields an empty list, not every entry.
            if (periodo == null) return lista;
            foreach (RefeicaoParaMarcacao md in this)
                if (md.IsSame(periodo, data))
                    lista.Add(md);
            return lista;
        }

        private bool ContainsProduto(Int64 id)
        {
            foreach (RefeicaoParaMarcacao dis in this)
                if (dis.refProduto == id)
                    return true;
            return false;
        }

        public static RefeicaoParaMarcacaoList SelectByPeriodo(DateTime dt1, DateTime dt2)
        {
            RefeicaoAgendaList ral = new RefeicaoAgendaList(Sige3AppBase.Database);
            ral.SelectByPeriod(new DatePeriod(dt1, dt2));
            return ral.GetAsRefeicaoParaMarcacao();
        }

        public static RefeicaoParaMarcacaoList SelectAll()
        {
            RefeicaoAgendaList ral = new RefeicaoAgendaList(Sige3AppBase.Database);
            ral.SelectAll();
            return ral.GetAsRefeicaoParaMarcacao();
        }

        /// <summary>
        /// Loads every agenda and trims the converted list afterwards, so the cost grows with all
        /// agendas, not just the later ones.
        /// </summary>
        public static RefeicaoParaMarcacaoList GetAfterDate(DateTime dt)
        {
            RefeicaoAgendaList ral = new RefeicaoAgendaList(Sige3AppBase.Database);
            ral.SelectAll();
            RefeicaoParaMarcacaoList mealList = ral.GetAsRefeicaoParaMarcacao();

            // Walks backwards so that RemoveAt does not shift the entries still to be visited.
            // Only the date parts are compared. Entries whose date is earlier than dt.Date are
            // dropped; entries on dt's own day are kept.
            for (int i = mealList.Count - 1; i >= 0; i--)
                if (DateTime.Compare(dt.Date, mealList[i].Data.Date) > 0)
                    mealList.RemoveAt(i);
            return mealList;
        }

        /// <summary>
        /// Compares date parts only, so an entry at 14:00 matches a dt of 09:00 on the same day;
        /// the input list is left unchanged.
        /// </summary>
        public static RefeicaoParaMarcacaoList SelectByDate(RefeicaoParaMarcacaoList meals, DateTime dt)
        {
            RefeicaoParaMarcacaoList res = new RefeicaoParaMarcacaoList();
            foreach (RefeicaoParaMarcacao aux in meals)
                if (DateTime.Equals(aux.Data.Date, dt.Date))
                    res.Add(aux);
            return res;
        }

        /// <summary>
        /// Matching is left to each entry's IsSame, and the search stops at the first hit.
        /// </summary>
        public bool IsDataMarcada(DateTime dt)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].IsSame(dt))
                    return true;
            return false;
        }

        /// <summary>
        /// Returns -1 when no entry matches, otherwise the position of the first match.
        /// </summary>
        public int IndexOfData(DateTime dt)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].IsSame(dt))
                    return i;
            return -1;
        }

        /// <summary>
        /// Instance form of SelectByDate: filters this list by calendar day into a new list.
        /// </summary>
        internal RefeicaoParaMarcacaoList GetByDate(DateTime dt)
        {
            RefeicaoParaMarcacaoList res = new RefeicaoParaMarcacaoList();
            foreach (RefeicaoParaMarcacao rpm in this)
                if (DateTime.Equals(rpm.Data.Date, dt.Date))
                    res.Add(rpm);
            return res;
        }

        /// <summary>
        /// Unlike the overload that takes a list, this one queries the database for the agendas on
        /// dt.
        /// </summary>
        internal static RefeicaoParaMarcacaoList SelectByDate(DateTime dt)
        {
            RefeicaoAgendaList ral = new RefeicaoAgendaList(Sige3AppBase.Database);
            ral.SelectByData(dt);
            return ral.GetAsRefeicaoParaMarcacao();
        }

    }
}
