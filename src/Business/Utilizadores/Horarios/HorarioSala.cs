/*
 * Entity linking a school schedule to a room, with the linked Horario, Sala and professor rows
 * loaded on first access and cached. Setting refHorario or refSala, directly or through the
 * Horario and Sala setters, drops the matching cache so the next read reloads from the database.
 * CanUpdate reports the first missing reference in Error, and ErrorMsg turns Error into a resource
 * text. SetByHorarioSala updates the row for a schedule and room pair or inserts a new one.
 */
using QuabeLor.Business.Salas;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;

namespace QuabeLor.Business.Utilizadores.Horarios
{
	public class HorarioSala : tblHorarioSala
	{
		#region Propriedades privadas
		private Horario _horario = null;
		private Sala _sala = null;
        private HorarioSalaProfessorList _professores = null;
        #endregion

        #region Propriedades públicas
        public enum Errors
        {
            none,
            HorarioNull,
			SalaNull,
            ProfessoresNotNull,
		}

        public Errors Error=Errors.none;

        public HorarioSala(Sige3Database db) : base(db)
		{
			// New rows start with no schedule and no room; a zero reference is what CanUpdate
			// rejects.
			deleted = 0;
			UPD = MioTime.Now;
			USR = 0;
			PC = 0;
			refHorario = 0;
			refSala = 0;
		}

        public Horario Horario
        {
            get { return  GetHorario(); }
            set { SetHorario(value); }
        }

        void SetHorario(Horario value)
        {
            if (value == null) refHorario = 0; else refHorario = value.HorarioEscolarID;
        }

        Horario GetHorario()
        {
            if (_horario != null) return _horario;
            // A failed Select leaves the cache null, so each later read queries again until a row
            // is found.
            _horario = new Horario(Database);
            if (!_horario.Select(refHorario)) _horario = null;
            return _horario;
        }

        public override long refHorario
        {
            get => base.refHorario;
			set
			{
				base.refHorario = value;
				// Drops the cached Horario so it cannot stay out of step with the new id.
				_horario = null;
			}
        }

        public Sala Sala
        {
            get { return GetSala(); }
            set { SetSala(value); }
        }

        Sala GetSala()
        {
            if (_sala != null) return _sala;
            _sala = new Sala(Database);
            if (!_sala.Select(refSala)) _sala = null;
            return _sala;
        }

        void SetSala(Sala value)
        {
            if (value == null) refSala = 0; else refSala = value.SalaID;
        }

        public override long refSala
        {
            get => base.refSala;
			set
			{
				base.refSala = value;
				// Drops the cached Sala for the same reason as refHorario does.
				_sala = null;
			}
        }

        public string SalaNome
        {
            get { return GetSalaNome(); }
        }

        string GetSalaNome()
        {
            // Empty string when the room is not set or not found.
            if (Sala == null) return "";
            else return Sala.Nome;
        }

        public HorarioSalaProfessorList Professores
        {
            get { return GetProfessores(); }
        }

        HorarioSalaProfessorList GetProfessores()
        {
            // Loaded once by this row's ID and not refreshed afterwards; changing refHorario or
            // refSala does not clear it.
            if (_professores != null) return _professores;
            _professores = new HorarioSalaProfessorList(Database);
            _professores.SelectByHorarioSala(this);
            return _professores;
        }
        #endregion

        #region Métodos públicos
        public HorarioSala Clone()
        {
            // Shallow copy: the clone shares the cached Horario, Sala and professor list with this
            // instance.
            return (HorarioSala)MemberwiseClone();
        }

        public bool Equals(HorarioSala obj)
        {
            if (obj == null) return false;
            // Equality is by HorarioSalaID only.
            return (obj.HorarioSalaID == HorarioSalaID);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.HorarioNull: return MioResources.Tem_de_escolher_um_horário;
				case Errors.SalaNull: return MioResources.Tem_de_escolher_uma_sala;
				case Errors.ProfessoresNotNull: return MioResources.Tem_professores_em_aberto;
			}
            // Errors.none and any unlisted value give an empty message.
            return "";
        }


        public override bool NoError { get => Error == Errors.none; }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            // The NoError guards keep the first error found, so a row missing both references
            // reports HorarioNull.
            if (NoError && refHorario == 0) Error = Errors.HorarioNull;
            if (NoError && refSala == 0) Error = Errors.SalaNull;
			return NoError;
        }

        public override bool Delete()
        {
            // Professor rows are deleted first; the first one that fails stops the delete, and
            // this row is kept.
            foreach (var p in Professores)
            {
                if (!p.Delete()) return false;
            }
			return base.Delete();
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

		public override IDBEntityListBase GetListInstance()
		{
			return new HorarioSalaList(Database);
		}

		public override string DisplayName
        {
            get { return "";  }
        }

        public static Result<long> SetByHorarioSala(long horarioid, long salaid)
        {
            // Looks among the rows of horarioid for one with the given room; the first match is
            // reused, otherwise a new row is built. A result of UpdateOrInsert above zero is
            // returned as Ok, otherwise the message for the current Error.
            HorarioSalaList lis = new HorarioSalaList(Sige3AppBase.Database);
            lis.SelectByrefHorario(horarioid);
            var ho = lis.IndexOfSala(salaid);
            if (ho == null)
			{
                ho = new HorarioSala(Sige3AppBase.Database);
            }
            ho.refHorario = horarioid;
            ho.refSala = salaid;
            var v = ho.UpdateOrInsert();
            if (v > 0) return Result<long>.NewOk(v);
            else return Result<long>.Error(ho.ErrorMsg());
        }

        #endregion
    }
}
