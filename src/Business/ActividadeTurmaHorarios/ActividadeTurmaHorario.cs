/*
 * Models one weekly time slot of a class: a day of the week, a start and end time, and a room. It
 * links to its ActividadeTurma through refActividadeTurma and to its Sala through refSala.
 * CanUpdate checks the times before the room and stores the first failure in Error, which
 * ErrorMsg() turns into a resource message. The activity is reached through the class, and
 * Descricao joins the day and time strings that ActividadeTurma.HorarioAsStr lists.
 * ActividadeTurmaHorarioList builds these items and loads either all slots or those of one user.
 */
using QuabeLor.Data;
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.ActividadeTurmas;
using QuabeLor.Strings;
using QuabeLor.Business.Salas;

namespace QuabeLor.Business.ActividadeTurmaHorarios {
    public class ActividadeTurmaHorario : tblActividadeTurmaHorario, IExternalEntity {
		#region Variable Declarations
		public enum Errors {
            none,
            HoraInicioMaiorHoraFim,
            SalaNull
        }
		Errors Error = Errors.none;
		/// <summary>
		/// Both holders are built on Sige3AppBase.Database. Turma and Sala pass their ref fields to
		/// GetValue on each read.
		/// </summary>
		Lazy<ActividadeTurma> _Turma = new Lazy<ActividadeTurma>(new ActividadeTurma(Sige3AppBase.Database));
		Lazy<Sala> _Sala = new Lazy<Sala>(new Sala(Sige3AppBase.Database));
		#endregion
		#region Constructors
		public ActividadeTurmaHorario(Sige3Database db) : base(db) { }
        public static ActividadeTurmaHorario GetByID(long id)
        {
            var itm = new ActividadeTurmaHorario(Sige3AppBase.Database);
            itm.Select(id);
            return itm;
        }

        #endregion
        #region Error Management Methods
        public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}
		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
				case Errors.HoraInicioMaiorHoraFim:
					return MioResources.Hora_fim_superior_hora_inicio;
				case Errors.SalaNull:
					return MioResources.EscolhaSala_;
			}
			return "";
		}
		public override bool NoError
		{
			get { return Error == Errors.none; }
		}
		public override bool CanUpdate()
		{
			Error = Errors.none;

            // Any result of MioCompare.TimeHM(HoraFim, HoraInicio) other than -1 flags
            // HoraInicioMaiorHoraFim. Because the checks are chained through NoError, a slot that
            // fails both this and the room check reports only this one.
            if (NoError && MioCompare.TimeHM(HoraFim, HoraInicio) != -1) Error = Errors.HoraInicioMaiorHoraFim;
            // A refSala of 0 counts as no room chosen.
            if (NoError && refSala == 0) Error = Errors.SalaNull;

            return NoError;
		}
		public override bool CanDelete()
		{
			Error = Errors.none;
			return NoError;
		}
		#endregion

		#region Methods taken from entity properties
        public override IDBEntityListBase GetListInstance()
        {
            return new ActividadeTurmaHorarioList(this.Database);
        }
        public override string DisplayName
        {
            get
            {
                return "";
            }
        }
        #endregion
        #region Foreign Entity Reference Properties
        public ActividadeTurma Turma
        {
            get { return _Turma.GetValue(refActividadeTurma); }
            set 
			{ 
				_Turma.SetValue(value);
				// Copying the holder's ID keeps refActividadeTurma matched to the class just
				// assigned.
				refActividadeTurma = _Turma.ID;
			}
        }
        public string TurmaNome
        {
            get
            {
                if (this.Turma == null) return "";
                return this.Turma.Nome;
            }
        }
        #endregion
		#region Calculated or Nonpersistent Properties
        public QuabeLor.Business.Actividades.Actividade Actividade
        {
            get
            {
                // Gives null when there is no class, and also when the class's own Actividade is
                // null because its Nivel is null.
                if (Turma == null) return null;
                return Turma.Actividade;
            }
        }
        public Sala Sala
        {
            get { return _Sala.GetValue(refSala); }
            set 
			{ 
				_Sala.SetValue(value);
				// refSala is taken from the holder after SetValue, so the key CanUpdate checks
				// follows the assigned room.
				refSala = _Sala.ID;
			}
        }
        public string SalaNome
        {
            get
            {
                return Sala == null ? "" : Sala.Nome;
            }
        }
        public string HoraInicioAsStr
        {
            get { return MioConv.TimeToStr(this.HoraInicio); }
        }

        public string HoraFimAsStr
        {
            get { return MioConv.TimeToStr(this.HoraFim); }
        }

        public string DiaSemanaAsStr
        {
            get { return MioConv.DayToStr(this.DiaSemana); }
        }

        public string Descricao
        {
            get
            {
                // With day text D, start S and end E, the result is "D-S E"; all three strings
                // come from MioConv.
                return DiaSemanaAsStr + "-" + HoraInicioAsStr + " " + HoraFimAsStr;
            }
        }
        public string ExternalID
        {
            get
            {
                return "";
            }
            set
            {
            }
        }
        #endregion
    }

	public class ActividadeTurmaHorarioList : tblActividadeTurmaHorarioList<ActividadeTurmaHorario> {
		#region Constructors
		public ActividadeTurmaHorarioList(Sige3Database db) : base(db) { }
        protected override ActividadeTurmaHorario CreateItem(Sige3Database database)
        {
			return new ActividadeTurmaHorario(database);
		}
		#endregion

		#region static methods
		public static ActividadeTurmaHorarioList GetAll() {
			var list = new ActividadeTurmaHorarioList(Sige3AppBase.Database);
			list.SelectAll();
			return list;
        }
        public static ActividadeTurmaHorarioList GetByUser(Utilizadores.Utilizador utilizador)
        {
            var list = new ActividadeTurmaHorarioList(Sige3AppBase.Database);
            // A null user yields an empty list without querying.
            if (utilizador == null) return list;
            list.SelectByUtilizador(utilizador.ID);
            return list;
        }
        #endregion
	}
}
