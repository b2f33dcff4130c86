/*
 * HorarioList holds Horario entries and loads them by class, user, room, professor or external id,
 * mostly limited to the current school year. It also answers time questions over those entries.
 * GetHoraEntrada finds the earliest start on a given weekday, and the entry-tolerance checks build
 * on it. Static helpers create lists on Sige3AppBase.Database, filter them by weekday, and delete
 * entries by class or by user and discipline.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Disciplinas;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Horarios;

namespace QuabeLor.Business.Utilizadores.Horarios
{
	public class HorarioList : tblHorarioList<Horario>
	{
		private Dia dia;
		private bool calc = false;
		public HorarioList(Sige3Database db) : base(db) { }
		protected override Horario CreateItem(Sige3Database database)
		{
			return new Horario(database);
		}
		public HorarioList Clone()
		{
			return (HorarioList)this.MemberwiseClone();
		}
		public bool Contains(Horario item)
		{
			// Membership is decided by HorarioEscolarID, not by object reference.
			return (IndexOf(item)) != -1;
		}
		public List<Object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}
		private List<Object> GetAsGeneric()
		{
			List<Object> list = new List<object>();
			// Copies references to the same Horario objects into an untyped list.
			for (int i = 0; i < Count; i++) list.Add(this[i]);
			return list;
		}
		void Calcular()
		{
			if (calc) return;
			dia = new Dia(this);
			calc = true;
		}

		//Retorna se esta uma aula na hora actual
		public bool IsIn(DateTime hora)
		{
			for (int i = 0; i < Count; i++) if (this[i].IsInPeriod(hora)) return true;
			return false;
		}
		//Retorna se esta na tolerancia de entrada se estiver  retorna verdadeiro
		public bool IsInToleranciaEntrada(DateTime hora)
		{
			int h, m;
			GetHoraEntrada(hora, out h, out m);
			DateTime hEntrada = new DateTime(hora.Year, hora.Month, hora.Day, h, m, 0);
			// The tolerance, in minutes, comes from the application's access parameters.
			hEntrada = hEntrada.AddMinutes(MioApplication.SIGE.Params.Acessos.ToleranciaEntrada);
			// True up to and including the entry time plus tolerance. A first class at 8:30 with
			// 10 minutes of tolerance allows up to 8:40:00.
			return (hora <= hEntrada);

		}
		//Boleano Se esta nas aulas de sua entrada aceite
		public bool IsInHorarioDeAulas(DateTime dia, int tolerancia)
		{
			int h, m;
			GetHoraEntrada(dia, out h, out m);
			DateTime hEntrada = new DateTime(dia.Year, dia.Month, dia.Day, h, m, 0);
			hEntrada = hEntrada.AddMinutes(tolerancia);
			// True from the entry time plus tolerancia onwards. For example, 8:30 with 10 gives
			// 8:40 and later.
			return (dia >= hEntrada);
		}

		public bool IsInHorarioAcessoAulas(DateTime dia, int tolerancia)
		{
			int h, m;
			GetHoraEntrada(dia, out h, out m);
			DateTime hEntrada = new DateTime(dia.Year, dia.Month, dia.Day, h, m, 0);
			// The tolerance is subtracted here, so access opens early. For example, 8:30 with 10
			// gives 8:20 and later.
			hEntrada = hEntrada.AddMinutes(-tolerancia);
			return (dia >= hEntrada);
		}
		public void GetHoraEntrada(DateTime dia, out int h, out int m)
		{
			// 23:59 is the result when no entry falls on that weekday, so the checks above then
			// treat the day as starting at 23:59.
			h = 23;
			m = 59;
			for (int i = 0; i < Count; i++)
			{
				// Entries are matched by the int value of DayOfWeek, where Sunday is 0.
				if (this[i].DiaDaSemanaAsInt != (int)dia.DayOfWeek) continue;
				if (this[i].Inicio.Hour < h)
				{
					h = this[i].Inicio.Hour;
					m = this[i].Inicio.Minute;
				}
				// The second test lowers the minute within the same hour. Tracing Monday starts of
				// 10:30, 9:45 and 9:15, h:m goes from 10:30 to 9:45 to 9:15.
				if (this[i].Inicio.Hour == h && this[i].Inicio.Minute < m)
					m = this[i].Inicio.Minute;
			}
		}
		public void SelectDistinctTurmasUtilizadores()
		{
			SelectDistinctTurmaUtilizador(Sige3AppBase.AnoLectivoID);
		}
		Int32 IndexOfUtilizador(long id)
		{
			for (int i = 0; i < Count; i++)
			{
				if (this[i].refUtilizador == id) return i;
			}
			return -1;
		}
		Int32 IndexOfTurma(long id)
		{
			for (int i = 0; i < Count; i++)
			{
				if (this[i].refTurma == id) return i;
			}
			return -1;
		}
		public void SelectByTurmas(TurmaList tl)
		{
			if (tl == null)
			{
				tl = new TurmaList(Sige3AppBase.Database);
				tl.SelectAll();
			}
			// Loads every entry of the school year, then drops those whose class is not in tl.
			// Iterating backwards keeps the indices valid across RemoveAt.
			this.Clear();
			SelectRowAll1(Sige3AppBase.AnoLectivoID);
			for (int i = this.Count - 1; i >= 0; i--)
			{
				if (tl.IndexOfID(this[i].refTurma) == -1) this.RemoveAt(i);
			}
		}
		public void SelectByTurma(Turma turma)
		{
			this.Clear();
			// A null class leaves the list empty.
			if (turma == null) return;
			SelectRowByTurma(turma.TurmaID, Sige3AppBase.AnoLectivoID);
		}
		public void SelectByUtilizador(Utilizador utilizador)
		{
			this.Clear();
			if (utilizador == null) return;
			SelectRowByUtilizador(utilizador.UtilizadorID, Sige3AppBase.AnoLectivoID);
		}

		public void SelectByExternalID(string ExternalID)
		{
			this.Clear();
			SelectRowByExternalID(ExternalID, Sige3AppBase.AnoLectivoID);
		}

		public void SelectByE360ID(string E360ID)
		{
			this.Clear();
			SelectRowByE360ID(E360ID, Sige3AppBase.AnoLectivoID);
		}

		public Int32 IndexOfID(long ID)
		{
			Int32 ret = -1;
			// The loop stops at the first match.
			for (int i = 0; i < this.Count && ret == -1; i++)
				if (this[i].HorarioEscolarID == ID) ret = i;
			return ret;
		}
		public Int32 IndexOf(Horario item)
		{
			if (item == null) return -1;
			return IndexOfID(item.HorarioEscolarID);
		}

		////////////////////////////////////////////////////////////////////////////////////
		#region Static

		public static HorarioList FilterByDay(HorarioList horario)
		{
			return FilterByDay(horario, Sige3AppBase.Now);
		}
		public static HorarioList FilterByDay(HorarioList horario, DateTime data)
		{
			// DayOfWeek is cast straight to DiasSemana by its int value.
			int dia = (int)data.DayOfWeek;
			return FilterByDay(horario, (DiasSemana)dia);
		}
		public static HorarioList FilterByDay(HorarioList horario, DiasSemana dia)
		{
			// Null input gives null. Otherwise the result is a new list holding the same Horario
			// objects.
			if (horario == null) return null;
			HorarioList res = new HorarioList(horario.Database);
			for (int i = 0; i < horario.Count; i++) if (horario[i].DiaDaSemana == dia) res.Add(horario[i]);
			return res;
		}

		public static bool DeleteAll()
		{
			bool res = true;
			// Always returns true; the provider call's result is not checked.
			Sige3AppBase.Database.PropertiesProvider.Horario_DeleteAll();
			return res;
		}

		public static HorarioList SelectAll(Sige3Database sige3Database)
		{
			HorarioList res = new HorarioList(Sige3AppBase.Database);
			res.SelectAll();
			return res;
		}

		public static HorarioList GetAllWithExternalID()
		{
			HorarioList list = new HorarioList(Sige3AppBase.Database);
			list.SelectAllWithExternalID(Sige3AppBase.AnoLectivoID);
			return list;
		}
		public static HorarioList GetAllWithoutExternalID()
		{
			HorarioList list = new HorarioList(Sige3AppBase.Database);
			list.SelectAllWithoutExternalID(Sige3AppBase.AnoLectivoID);
			return list;
		}
		internal void SelectBySala(long salaid)
		{
			SelectRowBySala(salaid, Sige3AppBase.AnoLectivoID);
		}

		public static HorarioList SelectByProfessor(Utilizador Utilizador)
		{
			HorarioList res = new HorarioList(Sige3AppBase.Database);
			if (Utilizador == null) return res;
			res.SelectByProfessorID(Utilizador.UtilizadorID);
			return res;
		}
		private void SelectByProfessorID(long profid)
		{
			SelectRowByProfessor(profid, Sige3AppBase.AnoLectivoID);
		}

		#endregion

		public bool Overlaps(DateTime inicio, DateTime fim)
		{
			// Ends that only touch do not count as an overlap: 9:00–10:00 against 10:00–11:00 is
			// false. An entry that exactly matches the range returns true, as does any entry
			// that shares some time with it.
			foreach (var item in this)
			{
				if (item.Inicio < fim && item.Fim > inicio)
					return true;
			}

			return false;
		}

		internal static void DeleteFromUser(Utilizador utilizador, Disciplina disciplina)
		{
			if (disciplina == null || utilizador == null) return;
			HorarioList list = new HorarioList(Sige3AppBase.Database);
			list.SelectByUtilizador(utilizador);
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i].refDisciplina == disciplina.ID)
				{
					// This is a soft delete: the row is flagged and saved through Update, which
					// runs CanUpdate. An entry that fails validation is therefore not saved as
					// deleted.
					list[i].deleted = Deleteds.Deleted;
					list[i].Update();
				}
			}
		}
		// Apaga todos os horarios associados a uma turma
		public static Boolean ApagarByTurma(long id)
		{
			HorarioList list = new HorarioList(Sige3AppBase.Database);
			list.SelectByrefTurma(id);
			for (int i = 0; i < list.Count; i++)
			{
				// Each entry's Delete also deletes its rooms. The results are ignored, and the
				// method always returns true.
				list[i].Delete();
			}
			return true;
		}
		public static HorarioList GetByUser(Utilizador p)
		{
			HorarioList List = new HorarioList(Sige3AppBase.Database);
			List.SelectByUtilizador(p);
			// The user's own timetable is refreshed after the list is loaded.
			p.RefreshHorarios();
			return List;
		}
		public static HorarioList GetByTurma(Turma p)
		{
			HorarioList List = new HorarioList(Sige3AppBase.Database);
			List.SelectByTurma(p);
			return List;
		}
		public static HorarioList GetAllTurma()
		{
			HorarioList List = HorarioList.SelectAll(Sige3AppBase.Database);
			// Keeps only entries tied to a class; refTurma 0 means no class.
			List.RemoveAll(p => p.refTurma == 0);
			return List;
		}
		public static HorarioList GetAllUtilizador()
		{
			HorarioList List = HorarioList.SelectAll(Sige3AppBase.Database);
			List.RemoveAll(p => p.refUtilizador == 0);
			return List;
		}
		public static void DeleteByTurmaList(TurmaList turmas)
		{
			foreach (Turma turma in turmas)
			{
				ApagarByTurma(turma.ID);
			}
		}
	}
}
