/*
 * Pairs an AgendaRefeicao with a date and provides lookups over a list of such pairs by date, by
 * date and rule reference, or by date and agenda. Each lookup scans from the start and stops at
 * the first match.
 */
using QuabeLor.Business;
using QuabeLor.Business.Agenda;
using QuabeLor.Sige3.Refeicoes;
using System;
using System.Collections.Generic;
namespace QuabeLor.Sige3.Pos {
    public class PosAgendaDatas {
        private AgendaRefeicao _r;
        private DateTime _data;
        public PosAgendaDatas(AgendaRefeicao r, DateTime data) {
            _r = r; _data = data;
        }
        public AgendaRefeicao AgendaRefeicao { get { return _r; } }
        public DateTime Data { get { return _data; } }
    }
    /// <summary>
    /// Dates are compared with MioCompare.Dates.
    /// </summary>
    public class PosAgendaDatasList : List<PosAgendaDatas> {
        internal int IndexOfDataRefeicao(DateTime data, AgendaRefeicao r) {
            for (int i = 0; i < Count; i++) {
                // A match also requires both sides to have an AgendaRefeicao with the same
                // refRefeicaoRegra. A null on either side never matches.
                if (MioCompare.Dates(this[i].Data, data) == 0) {
                    if (VerificaAgendaRefeicao(this[i], r)) return i;
                }
            }
            return -1;
        }

        private bool VerificaAgendaRefeicao(PosAgendaDatas posAgendaDatas, AgendaRefeicao r) {
            if (posAgendaDatas.AgendaRefeicao != null && r != null && posAgendaDatas.AgendaRefeicao.refRefeicaoRegra == r.refRefeicaoRegra) return true;
            return false;
        }

        public int IndexOfData(DateTime data) {
            for (int i = 0; i < Count; i++) {
                if (MioCompare.Dates(this[i].Data, data) == 0) return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns the rule of the first entry on that date whose AgendaID equals the agenda's ID.
        /// The first same-date entry with no AgendaRefeicao ends the search with null, even if a
        /// later entry would match.
        /// </summary>
        internal RefeicaoRegra GetRegraData(DateTime dt, RefeicaoAgenda _agenda) {
            if (_agenda == null) return null;
            for (int i = 0; i < Count; i++) {
                if (MioCompare.Dates(this[i].Data, dt) == 0) {
                    if (this[i].AgendaRefeicao == null) return null;
                    if (this[i].AgendaRefeicao.AgendaID == _agenda.ID) return this[i].AgendaRefeicao.RefeicaoRegra;
                }
            }
            return null;
        }
    }
}
