/*
 * Horario is a timetable entry over the tblHorario row: a weekday, start and end times, a type,
 * and references to a class (Turma), a user and a discipline. The related Turma, Utilizador,
 * Disciplina and room list load lazily from Database and are cached in private fields, and each
 * ref setter clears its cache so the next read reloads. Insert and Update first run CanUpdate,
 * which sets Error, then drop seconds from the times and make sure the user is linked to the
 * discipline before writing. Insert also stamps the current school year. Delete removes the
 * entry's rooms first and stops if one of them fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Disciplinas;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Horarios;

namespace QuabeLor.Business.Utilizadores.Horarios
{
	public partial class Horario : tblHorario, IExternalEntity
	{
		/// <summary>
		/// Cached Turma. Null means not loaded yet or not found, so GetTurma queries again on the
		/// next read.
		/// </summary>
		Turma _turma;
		/// <summary>
		/// Validation results set by CanUpdate and turned into text by ErrorMsg; none means the
		/// entry is valid.
		/// </summary>
		public enum Errors
		{
			none,
			UtilizadorTurmaNull,
			DisciplinaNull,
			SalasNotNull,
			HoraInicio,
			HoraFim,
            DiaSemanaNull,
		}
		public Errors Error;

		HorarioSalaList _salas;
		Disciplina _disciplina;
		Utilizador _utilizador;

		//Construtor começa aqui no Horários
		public Horario(Sige3Database db) : base(db)
		{
			deleted = Deleteds.NotDeleted;
			UPD = MioTime.Now;
			USR = 0;
			PC = 0;
			refTurma = 0;
			refUtilizador = 0;
			refDisciplina = 0;
			// Invalido makes CanUpdate fail with DiaSemanaNull until a real weekday is set.
			DiaDaSemana = DiasSemana.Invalido;
			Inicio = MioTime.Now;
			// Setting Fim one minute after Inicio lets a new entry pass the start-before-end
			// checks in CanUpdate.
			Fim = MioTime.Now.AddMinutes(1d);
			Tipo = HorarioTipos.Aula;
		}

		public HorarioSalaList Salas
		{
			get { return GetSalas(); }
		}
		private HorarioSalaList GetSalas()
		{
			// The room list is loaded once and kept, so later changes to the rooms in the database
			// are not seen by this instance.
			if (_salas != null) return _salas;
			_salas = new HorarioSalaList(Database);
			_salas.SelectByHorario(this);
			return _salas;
		}

		public Disciplina Disciplina
		{
			get { return  GetDisciplina(); }
			set { SetDisciplina(value);}
		}
		private Disciplina GetDisciplina()
		{
			if (_disciplina != null) return _disciplina;
			_disciplina = new Disciplina(Database);
			// A failed Select leaves the cache null and returns null, so the next read retries the
			// query.
			if (!_disciplina.Select(refDisciplina)) _disciplina = null;
			return _disciplina;
		}
		private void SetDisciplina(Disciplina value)
		{
			if (value == null) refDisciplina = 0;
			else refDisciplina = value.DisciplinaID;
			// The given object is cached directly. This happens after refDisciplina is set,
			// because that override clears the cache.
			_disciplina = value;
		}
        public override long refDisciplina
        {
            get
            {
                return base.refDisciplina;
            }
            set
            {
                base.refDisciplina = value;
                // Clearing the cache keeps Disciplina in step with the id; the next read reloads
                // it.
                _disciplina = null;
            }
        }

        public string DisciplinaNome
		{
			get
			{
                // Outro entries show their own Descricao. Aula and any other type fall through to
                // the discipline name, which is empty when no discipline loads.
                switch (Tipo)
                {
                    case HorarioTipos.Aula:
                        break;
                    case HorarioTipos.Outro:
                        return Descricao;
                }
                if (Disciplina == null) return "";
                return Disciplina.Nome;
			}
		}
        public string DisciplinaSigla
        {
            get
            {
                if (Disciplina == null) return "";
                return Disciplina.Sigla;
            }
        }
		public System.Drawing.Color DisciplinaTextColor
		{
			get
			{
				// White text on a blue background is the fallback colour pair when no discipline
				// loads.
				if (Disciplina == null) return System.Drawing.Color.White;
				return Disciplina.ColorText;
			}
		}
		public System.Drawing.Color DisciplinaBackColor
		{
			get
			{
				if (Disciplina == null) return System.Drawing.Color.Blue;
				return Disciplina.ColorBack;
			}
		}

		public string UtilizadorNome
		{
			get
			{
                return Utilizador != null ? Utilizador.NomeCompleto : "";
			}
		}
		public Utilizador Utilizador
		{
			get { return GetUtilizador(); }
			set { SetUtilizador(value); }
		}
		private Utilizador GetUtilizador()
		{
			if (_utilizador != null) return _utilizador;
			_utilizador = new Utilizador(Database);
			if (!_utilizador.Select(refUtilizador)) _utilizador = null;
			return _utilizador;
		}
		private void SetUtilizador(Utilizador value)
		{
			// Only the id is stored. The refUtilizador setter clears the cache, so the next
			// Utilizador read loads the user again from the database.
			if (value == null) refUtilizador = 0;
			else refUtilizador = value.UtilizadorID;
		}
        public override long refUtilizador
        {
            get
            {
                return base.refUtilizador;
            }
            set
            {
                base.refUtilizador = value;
                _utilizador = null;
            }
        }

		public string TurmaNome
		{
			get
			{
                return Turma != null ? Turma.NomeAno : "";
			}
		}
		public Turma Turma
		{
			get { return GetTurma(); }
			set { SetTurma(value); }
		}
		private Turma GetTurma()
		{
			if (_turma != null) return _turma;
			_turma = new Turma(Database);
			if (!_turma.Select(refTurma)) _turma = null;
			return _turma;
		}
		private void SetTurma(Turma value)
		{
			if (value == null) refTurma = 0;
			else refTurma = value.TurmaID;
		}
        public override long refTurma
        {
            get
            {
                return base.refTurma;
            }
            set
            {
                base.refTurma = value;
                _turma = null;
            }
        }
		public string TurmaVSUtilizador
		{
			get
			{
				// Shows the class name when a class loads, and the user's name otherwise.
				return Turma != null ? TurmaNome : UtilizadorNome;
			}
		}

		public DiasSemana DiaDaSemana
		{
			set { base.DiaDaSemana = (int)value; }
			get { return (DiasSemana)base.DiaDaSemana; }
		}
		/// <summary>
		/// Raw integer form of the weekday, which HorarioList compares with DayOfWeek as an int.
		/// </summary>
		public Int32 DiaDaSemanaAsInt
		{
			set { base.DiaDaSemana = value; }
			get { return base.DiaDaSemana; }
		}
		public string HoraInicio
		{
			get
			{
				return MioConv.TimeToStr(Inicio);
			}
		}
		public string HoraFim
		{
			get
			{
				return MioConv.TimeToStr(Fim);
			}
		}
		public string HoraInicioHM
		{
			get
			{
				return MioConv.TimeToStr(Inicio, "h:m");
			}
		}
		public string HoraFimHM
		{
			get
			{
				return MioConv.TimeToStr(Fim, "h:m");
			}
		}
		public HorarioTipos Tipo
		{
			set { base.Tipo = (int)value; }
			get { return (HorarioTipos)base.Tipo; }
		}

		public Horario Clone()
		{
			// This is a shallow copy, so the clone shares the cached Turma, Utilizador, Disciplina
			// and room list objects with this instance.
			return (Horario)this.MemberwiseClone();
		}
		public bool Equals(Horario obj)
		{
			if (obj == null) return false;
			// Equality is by HorarioEscolarID only; other fields may differ.
			return obj.HorarioEscolarID == this.HorarioEscolarID;
		}
		//Boolean Es True se estas Na esta Hora
		public bool IsInPeriod(DateTime hora)
		{
			// Only hour and minute are compared; date and seconds are ignored, and both ends
			// count. For 9:00–10:00, 10:00:59 is in and 10:01 is out.
			int hh = hora.Hour;
			int mm = hora.Minute;
			int ih = Inicio.Hour;
			int im = Inicio.Minute;
			int fh = Fim.Hour;
			int fm = Fim.Minute;

			if (hh < ih || (hh == ih && mm < im)) return false;
			if (hh > fh || (hh == fh && mm > fm)) return false;
			return true;
		}
		public override Int64 InsertTemp()
		{
			// Temporary rows are tagged with the current school year but skip validation and time
			// rounding.
			refAnoLectivo = Sige3AppBase.AnoLectivoID;
			return base.InsertTemp();
		}
		public override Int64 Insert()
		{
			// Validation runs before anything is changed, so a rejected insert returns 0 with
			// Error set and the entry untouched.
			if (!CanUpdate()) return 0;
			refAnoLectivo = Sige3AppBase.AnoLectivoID;
			// Seconds and milliseconds are dropped, so 9:00:37 becomes 9:00:00.
			Inicio = new DateTime(Inicio.Year, Inicio.Month, Inicio.Day, Inicio.Hour, Inicio.Minute, 0);
			Fim = new DateTime(Fim.Year, Fim.Month, Fim.Day, Fim.Hour, Fim.Minute, 0);
			// When a user is set, adds a UtilizadorDisciplina link if that user does not yet have
			// the entry's discipline.
			CheckUtilizadorDisciplinaTurmaDisciplinaInsert();
			return base.Insert();
		}
		public override bool Update()
		{
			if (!CanUpdate()) return false;
			Inicio = new DateTime(Inicio.Year, Inicio.Month, Inicio.Day, Inicio.Hour, Inicio.Minute, 0);
			Fim = new DateTime(Fim.Year, Fim.Month, Fim.Day, Fim.Hour, Fim.Minute, 0);
			CheckUtilizadorDisciplinaTurmaDisciplinaInsert();
			return base.UpdateRow();
		}
		public override bool Delete()
		{
			// Rooms are deleted one by one before the entry. If one fails, the method returns
			// false and the entry remains, while the rooms deleted before it are already gone.
			if (!CanDelete()) return false;
			foreach (var sala in Salas)
			{
				if (!sala.Delete()) return false;
			}
			CheckUtilizadorDisciplinaTurmaDisciplinaInsert();
			return base.Delete();
		}
		void CheckUtilizadorDisciplinaTurmaDisciplinaInsert()
		{
			if (refUtilizador != 0)
			{
				// The user is loaded afresh instead of using the cached Utilizador.
				Utilizador user = Utilizador.Select(Database, refUtilizador);
				DisciplinaList disList = user.GetDisciplinas();
				// A link is inserted only when the discipline is missing, so repeated saves add no
				// duplicate link.
				if (!disList.Exists(d => d.DisciplinaID == refDisciplina))
				{
					UtilizadorDisciplina ud = new UtilizadorDisciplina(Database);
					ud.refDisciplina = refDisciplina;
					ud.refUtilizador = user.UtilizadorID;
					ud.Insert();
				}
			}
		}
		void CheckUtilizadorDisciplinaTurmaDisciplinaDelete()
		{
			if (refUtilizador != 0)
			{
				Utilizador user = Utilizador.Select(Database, refUtilizador);
				DisciplinaList disList = user.GetDisciplinas();
				Disciplina disToDelete = disList.Find(x => x.DisciplinaID == refDisciplina);
				UtilizadorDisciplina ud = new UtilizadorDisciplina(Database);
			}
		}
		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}
		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
				case Errors.DiaSemanaNull: return MioResources.TemEscolherDiaSemana + ".";
				case Errors.UtilizadorTurmaNull: return MioResources.TemEscolherUtilizadorOuTurma + ".";
				case Errors.DisciplinaNull: return MioResources.TemEscolherDisciplina + ".";
				case Errors.SalasNotNull: return MioResources.TemSalasAberto + ".";
				case Errors.HoraInicio: return MioResources.HoraInicioMenorQueFim + ".";
				case Errors.HoraFim: return MioResources.Hora_fim_superior_hora_inicio + ".";
				default: return "";
			}
		}
		public override bool NoError
		{
			get
			{
				return (Error == Errors.none);
			}
		}
		public override bool CanUpdate()
		{
			Error = Errors.none;
			// The checks run in order, and each runs only while no error is set, so Error holds
			// the first failure. For example, an entry with no user, no class and no discipline
			// gets UtilizadorTurmaNull.
			if (NoError && refUtilizador == 0 && refTurma == 0) Error = Errors.UtilizadorTurmaNull;
			if (NoError && refDisciplina == 0) Error = Errors.DisciplinaNull;
			if (NoError && !ValidateHoraInicio(Inicio, Fim)) Error = Errors.HoraInicio;
			if (NoError && !ValidateHoraFim(Inicio, Fim)) Error = Errors.HoraFim;
            if (NoError && DiaDaSemana == DiasSemana.Invalido) Error = Errors.DiaSemanaNull;

            return NoError;
		}
		bool ValidateHoraFim(DateTime hi, DateTime hf) // V se da hora final nao for superior a inicial
		{
			if (hf <= hi)
				return false;
			return true;
		}
		bool ValidateHoraInicio(DateTime hi, DateTime hf) // V se hora de inicio for menor do que final
		{
			if (hi >= hf)
				return false;
			return true;
		}
		public override bool CanDelete()
		{
			// Deletion is never blocked here; Error is only reset.
			Error = Errors.none;
			return NoError;
		}
		public override IDBEntityListBase GetListInstance()
		{
			return new HorarioList(Database);
		}
		public override string DisplayName
		{
			get { return ""; }
		}

		public static Horario GetByExternalID(string externalID)
		{
			HorarioList list = new HorarioList(Sige3AppBase.Database);
			list.SelectByExternalID(externalID);
			// Searches the current school year only and returns the first match or null.
			return list.FirstOrDefault();
		}

		public static Horario GetByE360ID(string E360ID)
		{
			HorarioList list = new HorarioList(Sige3AppBase.Database);
			list.SelectByE360ID(E360ID);
			return list.FirstOrDefault();
		}
		public static Horario GetByID(Sige3Database db, long _horariosellected)
		{
			Horario winHorario = new Horario(db);
			// Returns null when no row has that id.
			if (winHorario.Select(_horariosellected))
			{
				return winHorario;
			}
			return null;
		}

		bool os(Disciplina d)
		{
			return d.DisciplinaID == refDisciplina;
		}
		bool ot(Disciplina x)
		{
			return x.DisciplinaID == refDisciplina;
		}
	}
}
