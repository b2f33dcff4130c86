/*
 * Holds one user's schedule rows for the current school year. `GetBlocosAcesso` turns them into
 * access time windows: an entry window at the first slot, and a window in each gap longer than a
 * threshold between slots on the same weekday. At each change of weekday it adds an exit window
 * and the next day's entry window, and it ends with one closing exit window. It compares each row
 * only with the next, so it depends on the rows being grouped by weekday and ordered by time.
 */
using System;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;
using System.Collections.Generic;
using QuabeLor.Business.Biometria;
using QuabeLor.Types.Enums2;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Horarios
{
    public class HorariosUtilizadorList : tblHorariosUtilizadorList<HorariosUtilizador>
    {
        public HorariosUtilizadorList() : base(Sige3AppBase.Database)
        {
        }

        protected override HorariosUtilizador CreateItem(Sige3Database database)
        {
            return new HorariosUtilizador();
        }

        /// <summary>
        /// The threshold `tempoAula` is 15 by default, 40 when `intervalo` is false, and 75 when
        /// `almoco` is false; the last assignment wins, so `almoco` false gives 75 whatever
        /// `intervalo` is.
        /// </summary>
        internal List<HorarioBlocoAcesso> GetBlocosAcesso(bool intervalo, bool almoco)
        {
            int tempoAula = 15;
            if (!intervalo) tempoAula = 40;
            if (!almoco) tempoAula = 75;

            int diff=0;
            List<HorarioBlocoAcesso> res = new List<HorarioBlocoAcesso>();
            for (int i = 0; i < this.Count; i++)
            {
                // The first slot's entry window runs from its start minus the entry tolerance to
                // 15 minutes after its start.
                if (i == 0)
                {//Ação no 1º tempo
                    res.Add(new HorarioBlocoAcesso(this[i].Inicio.AddMinutes(-Sige3.Business.Sige3AppBase.SIGE.Params.Acessos.ToleranciaEntrada), this[i].Inicio.AddMinutes(15), this[i].diasemana));
                }
                {
                    // Every row, the first included, is compared with the next. On a weekday
                    // change, an exit window runs from this slot's end minus the exit tolerance to
                    // the `HorarioFim` hour on a fixed date, and an entry window is opened for the
                    // next row's start.
                    if (i + 1 < this.Count)
                    {
                        if (this[i].diasemana == this[i + 1].diasemana)
                        {
                            // The gap between this slot's end and the next slot's start is
                            // compared with `tempoAula`. Example: a gap of 30 with threshold 15
                            // adds a window, but with threshold 40 it does not.
                            diff = MioCompare.DiferencaTimeM(this[i].Fim, this[i + 1].Inicio);
                            if (diff > tempoAula)
                            {//Está acima da duração de uma aula, criar 1 bloco no intervalo
                                res.Add(new HorarioBlocoAcesso(this[i].Fim.AddMinutes( - Sige3.Business.Sige3AppBase.SIGE.Params.Acessos.ToleranciaSaida), this[i + 1].Inicio.AddMinutes(15), this[i].diasemana));
                            }
                        }
                        else
                        {//No Final do dia criar bloco de saída
                            //Bloco de saída
                            
                            res.Add(new HorarioBlocoAcesso(this[i].Fim.AddMinutes(-Sige3.Business.Sige3AppBase.SIGE.Params.Acessos.ToleranciaSaida), new DateTime(2000, 1, 1, Sige3.Business.Sige3AppBase.SIGE.Gestor.Params.HorarioFim, 0, 0), this[i].diasemana));

                            //Bloco de entrada
                            res.Add(new HorarioBlocoAcesso(this[i + 1].Inicio.AddMinutes(-Sige3.Business.Sige3AppBase.SIGE.Params.Acessos.ToleranciaEntrada), this[i + 1].Inicio.AddMinutes(15), this[i + 1].diasemana));
                        }
                    }
                }
            }

            //Em qualquer dos casos o ultimo tempo termina com uma saída, acrescenta tempo de bloco
            if (this.Count > 0)
                res.Add(new HorarioBlocoAcesso(this[this.Count - 1].Fim.AddMinutes( - Sige3.Business.Sige3AppBase.SIGE.Params.Acessos.ToleranciaSaida), new DateTime(2000, 1, 1, Sige3.Business.Sige3AppBase.SIGE.Gestor.Params.HorarioFim, 0, 0), this[this.Count - 1].diasemana));
       
            // With at least one row the result ends with an exit window for the last row; an empty
            // list returns an empty result.
            return res;
        }

        /// <summary>
        /// A null user gives an empty list without querying; otherwise rows are loaded for the
        /// user's ID and the application's current school-year ID.
        /// </summary>
        internal static HorariosUtilizadorList SelectByUtilizador(QuabeLor.Business.Utilizadores.Utilizador ut)
        {
            if (ut == null) return new HorariosUtilizadorList();

            HorariosUtilizadorList res = new HorariosUtilizadorList();

            res.SelectHorarios(ut.ID, Sige3.Business.Sige3AppBase.AnoLectivoID);

            return res;
        }
    }
}
