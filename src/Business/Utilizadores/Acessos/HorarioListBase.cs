/*
 * Base list of HorarioRow time blocks shared by Horario and UltimosTempos. Rows are copied in from
 * schedule or last-lesson records and placed in order by start time. The list is then tidied by
 * merging overlapping blocks and blocks less than IntervaloMax minutes apart. Times are compared
 * through MioCompare, and GetMinutes uses hours and minutes only.
 */
using System.Collections.Generic;
using QuabeLor.Business.Acessos.UltimosTempos;
using QuabeLor.Business.Utilizadores.Horarios;

namespace QuabeLor.Business.Utilizadores.Acessos
{
    public class HorarioListBase : List<HorarioRow>
    {
        /// <summary>
        /// Largest gap, in minutes, that DeleteIntervalos still merges; a parameter of 0 falls back
        /// to 35. It is read when each instance is created, and UltimosTempos overwrites it.
        /// </summary>
        protected int IntervaloMax = (MioApplication.SIGE.Params.IntervaloMax == 0) ? 35 : MioApplication.SIGE.Params.IntervaloMax;

        #region Insert Horarios and Ultimos Tempos
        protected void InsertSorted(HorarioList list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // -1 means no existing row qualifies, so the row goes at the end. Otherwise it is
                // inserted before the first row for which TimeHM(new start, row start) is
                // positive.
                int index = IndexToSort(list[i]);
                if (index == -1) this.Add(NewRow(list[i]));
                else Insert(index, NewRow(list[i]));
            }
        }

        protected void InsertSorted(UltimoTempoList list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                int index = IndexToSort(list[i]);
                if (index == -1) this.Add(NewRow(list[i]));
                else this.Insert(index, NewRow(list[i]));
            }
        }

        /// <summary>
        /// Schedule rows become Aula blocks that keep the record ID, and last-lesson rows below
        /// become Furo blocks with ID 0. Both are new HorarioRow objects, so later merging never
        /// changes the source records.
        /// </summary>
        private HorarioRow NewRow(Horarios.Horario ut)
        {
            return new HorarioRow(ut.Inicio, ut.Fim, HorarioRow.Tipos.Aula, ut.ID);
        }

        private HorarioRow NewRow(UltimoTempo ut)
        {
            return new HorarioRow(ut.Inicio, ut.Fim, HorarioRow.Tipos.Furo, 0);
        }

        private int IndexToSort(Horarios.Horario ut)
        {
            for (int i = 0; i < this.Count; i++)
                if (MioCompare.TimeHM(ut.Inicio, this[i].Inicio) > 0) return i;
            return -1;
        }

        private int IndexToSort(UltimoTempo ut)
        {
            for (int i = 0; i < this.Count; i++)
                if (MioCompare.TimeHM(ut.Inicio, this[i].Inicio) > 0) return i;
            return -1;
        }
        #endregion

        protected void DeleteSobreposicoes()
        {
            // Walks from the end so RemoveAt(i) only shifts rows already visited. When
            // TimeHM(previous end, current start) is not positive, the previous row absorbs the
            // current one and takes its end if that compares later. The current row is dropped
            // along with its Tipo and Horarioid.
            for (int i = Count - 1; i > 0; i--)
                if (!(MioCompare.TimeHM(this[i - 1].Fim, this[i].Inicio) > 0))
                {
                    if (MioCompare.TimeHM(this[i - 1].Fim, this[i].Fim) > 0) this[i - 1].Fim = this[i].Fim;
                    this.RemoveAt(i);
                }
        }

        protected void DeleteIntervalos()
        {
            for (int i = Count - 1; i > 0; i--)
            {
                if (GetMinutes(this[i-1].Fim, this[i].Inicio) < IntervaloMax)
                {
                    // The merged row takes the later row's end. With IntervaloMax 35, blocks
                    // ending 10:00 and starting 10:20, 20 minutes apart, become one block.
                    this[i - 1].Fim = this[i].Fim;
                    this.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Difference in minutes from hours and minutes only, which can be negative: 10:50 to 11:20
        /// gives 1*60 + (-30) = 30. Dates and seconds are ignored.
        /// </summary>
        protected int GetMinutes(System.DateTime dt1, System.DateTime dt2)
        {
            int hour = (dt2.Hour - dt1.Hour);
            int minute = (dt2.Minute - dt1.Minute);
            return hour * 60 + minute;
        }

        /// <summary>
        /// Index of the first row whose range contains hora, or -1.
        /// </summary>
        public int IndexOfHora(System.DateTime hora)
        {
            for (int i = 0; i < this.Count; i++) if (MioCompare.TimeHMIn(hora, this[i].Inicio, this[i].Fim)) return i;
            return -1;
        }
    }
}
