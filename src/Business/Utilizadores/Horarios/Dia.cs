/*
 * Builds a day's list of time blocks from a HorarioList, joining each schedule onto an existing
 * block when the gap is under 40 minutes. Horas stores a block's entry and exit as hour and minute
 * only. DifSai and DifEnt give the gap in minutes, or 9999 when the time lies on the wrong side of
 * the block, so no join happens then.
 */
using QuabeLor.Business;
using QuabeLor.Data.Sige3;
using System;
using System.Collections.Generic;

namespace QuabeLor.Business.Utilizadores.Horarios
{
	internal class Dia : List<Horas>
	{
		const int MaxIntervalo = 40;
		public Dia(HorarioList list)
		{
			for (int n = 0; n < list.Count; n++) AddHorario(list[n]);

		}

		private void AddHorario(Horario horario)
		{
			bool junto = false;
			for (int n = 0; n < Count; n++)
			{
				// e.g. block 9:00-10:00 and schedule 10:20-11:00: DifSai(10:20) = 20 < 40, so the
				// exit becomes 11:00. One schedule may extend several blocks, and only a schedule
				// joined to none gets its own block.
				if (this[n].DifSai(horario.Inicio) < MaxIntervalo) { this[n].SetSai(horario.Fim); junto = true; }
				if (this[n].DifEnt(horario.Fim) < MaxIntervalo) { this[n].SetEnt(horario.Inicio); junto = true; }
			}
			if (!junto)
			{
				Horas horas = new Horas();
				horas.SetEnt(horario.Inicio);
				horas.SetSai(horario.Fim);
				Add(horas);
			}
		}
	}

	internal class Horas
	{
		public int EntH, EntM, SaiH, SaiM;

		internal void SetEnt(DateTime hora)
		{
			EntH = hora.Hour;
			EntM = hora.Minute;
		}

		internal void SetSai(DateTime hora)
		{
			SaiH = hora.Hour;
			SaiM = hora.Minute;
		}

		private int Comp(DateTime hora, int hh, int mm)
		{
			int x = hora.Hour, y = hora.Minute;
			if (x > hh) return -1;
			if (x < hh) return 1;
			if (y > mm) return -1;
			if (y < mm) return 1;
			return 0;
		}

		internal int DifSai(DateTime hora)
		{
			int h = hora.Hour, m = hora.Minute;
			if (h < SaiH || (h == SaiH && m < SaiM)) return 9999;
			return (h - SaiH) * 60 + (m - SaiM);
		}

		internal int DifEnt(DateTime hora)
		{
			int h = hora.Hour, m = hora.Minute;
			if (h > EntH || (h == EntH && m > EntM)) return 9999;
			return (EntH - h) * 60 + (EntM - m);
		}
	}
}
