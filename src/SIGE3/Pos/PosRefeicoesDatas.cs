/*
 * Groups meal schedule entries for one date into period buckets. AddRpm finds or creates the
 * bucket for each entry it receives.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Agenda;

namespace QuabeLor.Sige3.Pos
{
    public class PosRefeicoesDatas : List<PosRefeicoesPeriodos> 
    {
        PosRefeicoesList parent;

        public bool IsMarcada { get; set; }

        private DateTime _data;
        internal PosRefeicoesDatas(DateTime data)
        { _data = data; }

        public DateTime Data { get { return _data; } }

        internal void AddRpm(AgendaRefeicao r)
        {
            if (r == null) return;

            PosRefeicoesPeriodos p = GetPeriodo(r.refPeriodo);
            if (p == null)
            {
                p = new PosRefeicoesPeriodos(r.refPeriodo);
                this.Add(p);
            }
            p.AddRpm(r);
        }

        private PosRefeicoesPeriodos GetPeriodo(long id)
        {
            // When periods can be chosen, entries are grouped by refPeriodo. Otherwise every entry
            // goes into the first bucket, which keeps the refPeriodo of the first entry added.
            if (QuabeLor.Business.MioApplication.SIGE.POS.Params.RefeicoesChoosePeriodo)
            {
                foreach (PosRefeicoesPeriodos p in this) if (id == p.refPeriodo) return p;
                return null;
            }
            else
            {
                if (Count <= 0) return null;
                return this[0];
            }

        }

        internal List<object> GetPeriodos()
        {
            // Returns a new list, so adding to or removing from the result leaves this collection
            // unchanged.
            List<object> l = new List<object>();
            foreach (PosRefeicoesPeriodos p in this) l.Add(p);
            return l;
        }
    }
}
