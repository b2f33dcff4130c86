/*
 * Builds one user's timetable for one weekday as an ordered list of time blocks and answers access
 * questions against it: in class, at lunch, in a free period, past leaving time or in the last
 * lesson. The public constructors take the user's schedule rows for that weekday, sort them, and
 * merge overlaps and short gaps. They then fill each remaining gap with a lunch row, or append an
 * end-of-day row, and add free-period rows. A second instance, ComIntervalos, keeps the same rows
 * with only overlaps merged, so the original block starts and record IDs stay available for the
 * last-lesson check. The rules read their parameters from MioApplication at call time.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Acessos.UltimosTempos;
using QuabeLor.Business.Utilizadores.Horarios;

namespace QuabeLor.Business.Utilizadores.Acessos
{
    public class Horario : HorarioListBase
    {

        /// <summary>
        /// Only the weekday of data selects schedule rows.
        /// </summary>
        private Utilizador ut;
        private DateTime data;

        #region Construtor
        public Horario(Utilizador ut, DateTime data)
        {
            this.ut = ut;
            this.data = data;
            Init();
            // Built from the same schedule rows, but without gap merging or inserted rows;
            // IsInUltimoTempo reads block starts and Horarioid from it.
            ComIntervalos = new Horario(ut, data, false);
        }

        /// <summary>
        /// Stops after sorting and overlap merging, so this instance holds only Aula rows; it
        /// doesn't build its own ComIntervalos, so that property stays null here.
        /// </summary>
        private Horario(Utilizador ut, DateTime data, bool SemIntervalo)
        {
            this.ut = ut;
            this.data = data;
            HorarioList tempList = HorarioDoDia();
            InsertSorted(tempList);
            DeleteSobreposicoes();
        }

        public Horario(Utilizador ut, DayOfWeek dayOfWeek)
        {
            this.ut = ut;
            // Moves to the same weekday in the current Sunday-based week. On a Wednesday (3),
            // asking for Monday (1) adds -2 days; on a Saturday (6), asking for Sunday (0) adds -6
            // days.
            data = DateTime.Now.AddDays(-(int)DateTime.Now.DayOfWeek + (int)dayOfWeek);
            Init();
            ComIntervalos = new Horario(ut, data, false);
        }
        #endregion

        private DateTime AlmocoBegin
        {
            get { return MioApplication.Params.InicioHorarioAlmoco; }
        }

        private DateTime AlmocoEnd
        {
            get { return MioApplication.Params.FimHorarioAlmoco; }
        }

        public Horario ComIntervalos { get; private set; }

        #region Init
        /// <summary>
        /// Order matters here. Overlaps are merged before short gaps, so gaps are measured between
        /// merged blocks. Lunch is inserted before free periods, so the lunch gap isn't labelled
        /// Furo, and every gap left after that becomes a Furo row.
        /// </summary>
        private void Init()
        {
            HorarioList tempList = HorarioDoDia();
            InsertSorted(tempList);
            DeleteSobreposicoes();
            DeleteIntervalos();
            InsertAlmoco();
            InsertFuros();
        }

        #endregion

        /// <summary>
        /// Keeps the user's schedule rows whose DiaDaSemanaAsInt equals data's DayOfWeek number
        /// (Sunday 0 to Saturday 6), in stored order; sorting happens later.
        /// </summary>
        public HorarioList HorarioDoDia()
        {
            HorarioList temp = new HorarioList(ut.Database);
            for (int i = 0; i < ut.Horario.Count; i++)
                if (ut.Horario[i].DiaDaSemanaAsInt == (int)data.DayOfWeek) temp.Add(ut.Horario[i]);
            return temp;
        }

        #region Insert
        private void InsertAlmoco()
        {
            // A lunch row goes into each gap that passes the AlmocoBegin/AlmocoEnd comparisons; if
            // no gap does, a FimDia row is appended instead, so a day built by Init has lunch rows
            // or a FimDia row but not both.
            Boolean tinha = false;
            for (int i = 1; i < this.Count; i++)
            {
                if (MioCompare.TimeHM(this[i - 1].Fim, this[i].Inicio) != 0 && MioCompare.TimeHM(this[i].Inicio, AlmocoBegin) < 0 && MioCompare.TimeHM(this[i - 1].Fim, AlmocoEnd) > 0)
                {
                    // After the insert, the old row i sits at i+1, and the next pass compares the
                    // lunch row with it. Their shared boundary compares as 0, so the same gap
                    // isn't filled twice.
                    this.Insert(i, new HorarioRow(this[i - 1].Fim, this[i].Inicio, HorarioRow.Tipos.Almoco, 0));
                    tinha = true;
                }
            }
            if (!tinha && this.Count > 0)
            {
                // The FimDia row runs from the last block's end to 23:59:59, built on today's date
                // rather than on data.
                Add(new HorarioRow(this[Count - 1].Fim, new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,23,59,59), HorarioRow.Tipos.FimDia, 0));
            }
        }

        /// <summary>
        /// Fills every gap left after InsertAlmoco with a Furo row carrying Horarioid 0; as in
        /// InsertAlmoco, the inserted row's shared boundary keeps the next pass from refilling it.
        /// </summary>
        private void InsertFuros()
        {
            for (int i = 1; i < this.Count; i++)
            {
                if (MioCompare.TimeHM(this[i - 1].Fim, this[i].Inicio) != 0)
                    Insert(i, new HorarioRow(this[i - 1].Fim, this[i].Inicio, HorarioRow.Tipos.Furo, 0));
            }
        }
        #endregion

        /// <summary>
        /// Checks every row type, so a time inside a lunch, free or end-of-day row also counts.
        /// </summary>
        public bool IsInHorario(DateTime hora)
        {
            for (int i = 0; i < Count; i++) if (MioCompare.TimeHMIn(hora, this[i].Inicio, this[i].Fim)) return true;
            return false;
        }
        
        /// <summary>
        /// Always true when the parameter allows entering after classes. Otherwise it is true as
        /// soon as a row other than FimDia gives a negative TimeHM(Fim, hora), and false for an
        /// empty list.
        /// </summary>
        internal bool PodeEntrar(DateTime hora)
        {
            if (!MioApplication.SIGE.Params.Acessos.PodeEntrarDepoisDeAulas)
            {
                for (int i = 0; i < this.Count; i++) if(MioCompare.TimeHM(this[i].Fim, hora) < 0 && !(this[i].Tipo == HorarioRow.Tipos.FimDia)) return true;
                return false;
            }
            else return true;
        }

        /// <summary>
        /// An empty timetable always allows leaving. With PodeSairAntesAulas, a time for which
        /// TimeHM(first start, hora) is not positive also allows it; beyond that, only the interval
        /// check can, and only when acessointervalos is set.
        /// </summary>
        internal bool IsOut(DateTime hora,bool acessointervalos)
        {
            if (this.Count == 0) return true;
            else
            {
                if(MioApplication.SIGE.Params.Acessos.PodeSairAntesAulas)
                    if (!(MioCompare.TimeHM(this[0].Inicio, hora) > 0)) return true;

                if(acessointervalos)
                {
                    // Count is at least 1 here, which IsIntervaloOUT needs for its last-row
                    // access.
                    return IsIntervaloOUT(hora, MioApplication.SIGE.Params.Acessos.MinimoIntervalo);                    
                }               
                else return false;
            }
        }

        internal bool IsHoraSaida(DateTime hora)
        {

            if (this.Count == 0) return true;
            else
            {
                // When the list ends with FimDia, that row's start is the end of the last real
                // block, so it is used as the leaving time.
                DateTime saidaAux = this[this.Count - 1].Fim;
                if (this[this.Count - 1].Tipo == HorarioRow.Tipos.FimDia)
                    saidaAux = this[this.Count - 1].Inicio;

                // The tolerance moves the leaving time earlier: a last block ending 17:30 with
                // ToleranciaSaida 10 gives 17:20.
                if (MioApplication.SIGE.Params.Acessos.ToleranciaSaidaActive)
                    saidaAux = saidaAux.AddMinutes(-MioApplication.SIGE.Params.Acessos.ToleranciaSaida);

                return (MioCompare.TimeHM(saidaAux, hora) >= 0);
            }

        }

        /// <summary>
        /// Needs Count &gt; 0, which its only caller IsOut ensures. It first returns true when
        /// TimeHM(last end, hora) is not negative. Otherwise it finds the neighbours whose end
        /// gives TimeHM &gt;= 0 and whose next start gives &lt; 0 against hora, and allows leaving
        /// if end plus minutos still compares positive against the next start. For example, end
        /// 10:00 plus 15 gives 10:15, which is checked against a next start of 10:30.
        /// </summary>
        private bool IsIntervaloOUT(DateTime hora, int minutos)
        {
            if (!(MioCompare.TimeHM(this[Count - 1].Fim, hora) < 0)) return true;
            else
                if (Count == 1) return false;
                else
                {
                    for (int i = 0; i < Count - 1; i++)
                    {
                        if (MioCompare.TimeHM(this[i].Fim, hora) >= 0 && MioCompare.TimeHM(this[i + 1].Inicio, hora) < 0)
                        {
                            if (MioCompare.TimeHM(this[i].Fim.AddMinutes(minutos), this[i + 1].Inicio) > 0) return true;  
                        }
                    }
                    return false;
                }
        }

        internal bool IsInAlmoco(DateTime hora)
        {
            // The tolerance is negated so the lunch window opens earlier: lunch 12:30–14:00 with
            // ToleranciaSaida 10 is checked from 12:20.
            int tolerancia = 0;
            if (MioApplication.SIGE.Params.Acessos.ToleranciaSaidaActive)
                tolerancia = -MioApplication.SIGE.Params.Acessos.ToleranciaSaida;

            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Tipo == HorarioRow.Tipos.Almoco)
                {
                    if (MioCompare.TimeHMIn(hora, this[i].Inicio.AddMinutes(tolerancia), this[i].Fim))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Unlike IsInAlmoco, this also matches FimDia rows and adds tolerancia as given, so the
        /// caller picks the sign: -10 opens the window ten minutes early.
        /// </summary>
        internal bool IsInAlmocoToleranciaEspecifica(DateTime hora, int tolerancia)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Tipo == HorarioRow.Tipos.Almoco || this[i].Tipo == HorarioRow.Tipos.FimDia)
                {
                    if (MioCompare.TimeHMIn(hora, this[i].Inicio.AddMinutes(tolerancia), this[i].Fim)) return true;
                }
            }
            return false;
        }

        internal int TempoHoraAlmoco
        {
            get
            {
                int tempo = 0;
                // Counts minutes per lunch row from hours and minutes only: 12:30–14:00 gives
                // 14*60 - (12*60+30) = 90.
                for (int i = 0; i < Count; i++) 
                    if (this[i].Tipo == HorarioRow.Tipos.Almoco) 
                        tempo += this[i].Fim.Hour * 60 + this[i].Fim.Minute - (this[i].Inicio.Hour * 60 + this[i].Inicio.Minute);
                return tempo;

            }
        }

        public bool HasAlmoco
        {
            get
            {
                for (int i = 0; i < Count; i++) if (this[i].Tipo == HorarioRow.Tipos.Almoco) return true;
                return false;

            }
        }

        /// <summary>
        /// True for a Furo row of this timetable that contains hora, or when furos reports an index
        /// other than -1 for it.
        /// </summary>
        internal bool IsInFuro(DateTime hora, UltimoTempoList furos)
        {
            for (int i = 0; i < Count; i++) if (MioCompare.TimeHMIn(hora, this[i].Inicio, this[i].Fim) && this[i].Tipo == HorarioRow.Tipos.Furo) return true;
            return (furos.IndexOfHora(hora) != -1);
        }

        internal UltimoTempoResult IsInUltimoTempo(DateTime data, Utilizador ut)
        {
            // Two strategies. With a positive ToleranciaRegistoProfessor, the decision uses the
            // row types here and the blocks in ComIntervalos. Otherwise it rebuilds the user's
            // last-lesson blocks and compares their end with this timetable's.
            if(MioApplication.SIGE.Params.Acessos.ToleranciaRegistoProfessor > 0)
            {
                int i = this.IndexOfHora(data);
                if (i == -1) return UltimoTempoResult.Out;
                // Inside the end-of-day row counts as the last lesson of the day; inside lunch
                // counts as the morning's last lesson.
                if (this[i].Tipo == HorarioRow.Tipos.FimDia)
                    return UltimoTempoResult.In;

                if (this[i].Tipo == HorarioRow.Tipos.Almoco)
                    return UltimoTempoResult.Manhã;

                if (this[i].Tipo == HorarioRow.Tipos.Aula)
                {
                    int j = ComIntervalos.IndexOfHora(data);
                    if (j == -1) return UltimoTempoResult.Out;
                    // The registration window opens tolerance minutes after the block starts,
                    // rebuilt on data's date with seconds set to 0. A block at 15:00 with
                    // tolerance 10 gives 15:10, so data at 15:05 returns Out.
                    DateTime limite1 = ComIntervalos[j].Inicio.AddMinutes(MioApplication.SIGE.Params.Acessos.ToleranciaRegistoProfessor);
                    if (new DateTime(data.Year, data.Month, data.Day, limite1.Hour, limite1.Minute, 0) > data)
                        return UltimoTempoResult.Out;

                    // ComIntervalos holds only Aula rows, so any later block there means this
                    // isn't the last lesson.
                    if (j + 1 < ComIntervalos.Count && (ComIntervalos[j + 1].Tipo == HorarioRow.Tipos.Aula || ComIntervalos[j + 1].Tipo == HorarioRow.Tipos.Furo))
                        return UltimoTempoResult.Out;

                    // Asks the database about the block's Horarioid in a window of tolerance
                    // minutes on either side of its start. A null, DBNull or zero result leads to
                    // In, or to Manhã when lunch follows; any other result gives Out.
                    object checkfuro = Sige3AppBase.Database.PropertiesProvider.CheckFuroUltimoTempo(ComIntervalos[j].Horarioid,
                        ComIntervalos[j].Inicio.AddMinutes(-MioApplication.SIGE.Params.Acessos.ToleranciaRegistoProfessor),
                        ComIntervalos[j].Inicio.AddMinutes(MioApplication.SIGE.Params.Acessos.ToleranciaRegistoProfessor));

                    if (checkfuro == null || checkfuro == DBNull.Value || (int)checkfuro == 0)
                    {
                        if (i + 1 < Count)
                        {
                            if (this[i + 1].Tipo == HorarioRow.Tipos.Almoco)
                                return UltimoTempoResult.Manhã;
                        }
                        return UltimoTempoResult.In;
                    }

                    return UltimoTempoResult.Out;
                }
            }
            else
            {
                // Rebuilt on every call from the user's last-lesson records for data, merging gaps
                // with this list's IntervaloMax.
                UltimosTempos ultTempos = new UltimosTempos(ut, data, IntervaloMax);
                int i = ultTempos.IndexOfHora(data);
                if (i == -1) return UltimoTempoResult.Out;

                int j = this.IndexOfHora(data);
                // In when data falls in the final row and that row ends less than IntervaloMax
                // minutes after the matching last-lesson block; for example, block end 16:20 and
                // row end 16:45 give 25, which is below 35.
                if(j == Count-1 &&  this.GetMinutes(ultTempos[i].Fim, this[j].Fim) < IntervaloMax) return UltimoTempoResult.In;

                if (j < Count - 1 && this[j].Tipo == HorarioRow.Tipos.Aula && this[j+1].Tipo == HorarioRow.Tipos.Almoco) return UltimoTempoResult.Manhã;

                return UltimoTempoResult.Out;
            }
            // Reached when the first strategy lands in a Furo row.
            return UltimoTempoResult.Out;
        }

        /// <summary>
        /// Minutes until the first block starts: 99999 when there is no block, 0 once TimeHM(data,
        /// first start) is not positive, otherwise for example 07:45 before an 08:30 start gives
        /// (8-7)*60 + (30-45) = 45.
        /// </summary>
        internal int FaltaParaInicio(DateTime data)
        {
            if (Count == 0) return 99999;
            else if (!(MioCompare.TimeHM(data, this[0].Inicio) > 0)) return 0;
            else return GetMinutes(data, this[0].Inicio);
        }

        /// <summary>
        /// Out means not the last lesson, Manhã means the last lesson before lunch, and In means
        /// the last lesson of the day.
        /// </summary>
        public enum UltimoTempoResult {Out, Manhã,In}
    }
}
