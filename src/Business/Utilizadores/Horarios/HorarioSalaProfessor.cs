/*
 * Entity assigning a professor, a Utilizador, to a schedule-room row, with both linked objects
 * loaded on first access and cached until the matching reference changes. CanUpdate requires the
 * professor reference to resolve to an existing user, and ErrorMsg turns the error code into a
 * resource text. SetByHorarioSalaProfessor finds the professor by external ID and writes them onto
 * the first assignment of a schedule-room row, creating one if there is none.
 */
using QuabeLor.Business.Salas;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;
using System.Linq;

namespace QuabeLor.Business.Utilizadores.Horarios
{
	public class HorarioSalaProfessor : tblHorarioSalaProfessor
	{
        #region Propriedades privadas
        private HorarioSala _horarioSala = null;
        private Utilizador _professor = null;
        #endregion

        #region Propriedades públicas
        public enum Errors
        {
            none,
            ProfessorNull,
        }

        public Errors Error=Errors.none;

        public HorarioSalaProfessor(Sige3Database db) : base(db)
        {
            // Starts with no schedule-room and no professor.
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            refHorarioSala = 0;
            refProfessor = 0;
        }

        public HorarioSala HorarioSala
        {
            get { return GetHorarioSala(); }
            set { SetHorarioSala(value); }
        }

        HorarioSala GetHorarioSala()
        {
            if (_horarioSala != null) return _horarioSala;
            _horarioSala = new HorarioSala(Database);
            // A failed Select leaves the cache null, so later reads keep querying.
            if (!_horarioSala.Select(refHorarioSala)) _horarioSala = null;
            return _horarioSala;
        }

        void SetHorarioSala(HorarioSala value)
        {
            if (value == null) refHorarioSala = 0; else refHorarioSala = value.HorarioSalaID;
        }

        public override long refHorarioSala
        {
            get => base.refHorarioSala;
			set
			{
				base.refHorarioSala = value;
				// Clearing the cache makes the next HorarioSala read load the row for the new id.
				_horarioSala = null;
			}
        }

        public Utilizador Professor
        {
            get { return GetProfessor(); }
            set { SetProfessor(value); }
        }

        void SetProfessor(Utilizador value)
        {
            if (value == null) refProfessor = 0; else refProfessor = value.UtilizadorID;
        }

        Utilizador GetProfessor()
        {
            if (_professor != null) return _professor;
            _professor = new Utilizador(Database);
            if (!_professor.Select(refProfessor)) _professor = null;
            return _professor;
        }

        public override long refProfessor
        {
            get => base.refProfessor;
			set
			{
				base.refProfessor = value;
				// Clearing the cache makes the next Professor read load the user for the new id.
				_professor = null;
			}
        }

        public string ProfessorNome
        {
            get { return GetProfessorNome(); }
        }

        string GetProfessorNome()
        {
            // Empty string when no professor resolves.
            if (Professor == null) return "";
            else return Professor.Nome;
        }
        #endregion

        #region Métodos públicos
        public HorarioSalaProfessor Clone()
        {
            // Shallow copy sharing the cached HorarioSala and Professor with this instance.
            return (HorarioSalaProfessor) MemberwiseClone();
        }

        public bool Equals(HorarioSalaProfessor obj)
        {
            if (obj == null) return false;
            // Equality uses HorarioProfessorID only.
            return (obj.HorarioProfessorID == HorarioProfessorID);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.ProfessorNull: return MioResources.Tem_de_escolher_um_professor;
			}
            return "";
        }


        public override bool NoError { get => Error == Errors.none; }

        public override bool CanUpdate()
        {
            Error = Errors.none;
			// Professor is read here, so this may load the user from the database; a refProfessor
			// that selects no user fails with ProfessorNull.
			if (NoError && Professor == null) Error = Errors.ProfessorNull;
			return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

		public override IDBEntityListBase GetListInstance()
		{
			return new HorarioSalaProfessorList(Database);
		}

		public override string DisplayName
        {
            get { return "";  }
        }

        public static Result<long> SetByHorarioSalaProfessor(long horariosala, string ProfessorExternalID)
        {
            // An unknown external ID returns an error before anything is written.
            var p = Utilizador.GetByExternalID(ProfessorExternalID);
            if (p == null) return Result<long>.Error(MioResources.UtilizadorInvalido);
            HorarioSalaProfessorList lis = new HorarioSalaProfessorList(Sige3AppBase.Database);
            lis.SelectByrefHorarioSala(horariosala);
            // Only the first row for horariosala is considered, so repeated calls replace that
            // row's professor instead of adding another; with no row a new one is inserted, and a
            // positive UpdateOrInsert result is returned in the Ok result.
            var ho = lis.FirstOrDefault();
            if (ho == null)
			{
                ho = new HorarioSalaProfessor(Sige3AppBase.Database);
            }
            ho.refHorarioSala = horariosala;
            ho.refProfessor = p.ID;
            var v = ho.UpdateOrInsert();
            if (v > 0) return Result<long>.NewOk(v);
            else return Result<long>.Error(ho.ErrorMsg());
        }
        #endregion
    }
}
