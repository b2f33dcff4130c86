using System;
using System.Collections.Generic;
using QuabeLor.Business.ActividadeNivels;
using QuabeLor.Business.ActividadeTurmaHorarios;
using QuabeLor.Business.ActividadeTurmas;
using QuabeLor.Sige3.Business;

namespace QuabeLor.WebServices.DataClasses
{
    /// <summary>
    /// Wrapper do horário da turma de actividade.
    /// </summary>
    public class WSActividadeTurmaHorario : SIGEWebService.UpdatableEntity<ActividadeTurmaHorario>, IExternalEntity
    {
        #region Construtores

        /// <summary>
        /// A new wrapper always holds an empty ActividadeTurmaHorario bound to the shared
        /// application database.
        /// </summary>
        public WSActividadeTurmaHorario()
        {
            Entity = new ActividadeTurmaHorario(Sige3AppBase.Database);
        }

        /// <summary>
        /// Construtor que recebe um horário de turma
        /// </summary>
        /// <param name="iten"></param>
        public WSActividadeTurmaHorario(ActividadeTurmaHorario iten)
            : base(iten)
        {}

        #endregion

        /// <summary>
        /// Wraps each ActividadeTurmaHorario of the list through the generic wrapper converter.
        /// </summary>
        public static List<WSActividadeTurmaHorario> Convert(List<ActividadeTurmaHorario> lista)
        {
            return SIGEWebService.EntityWrapper<ActividadeTurmaHorario>.Convert<WSActividadeTurmaHorario>(lista);
        }

        #region Operadores implícitos

        /// <summary>
        /// Converte para WSActividadeTurmaHorario
        /// </summary>
        /// <param name="item"></param>
        public static implicit operator WSActividadeTurmaHorario(ActividadeTurmaHorario item)
        {
            // A null entity maps to a null wrapper.
            if (item == null) return null;
            return new WSActividadeTurmaHorario(item);
        }

        /// <summary>
        /// Converte para ActividadeTurmaHorario
        /// </summary>
        /// <param name="item"></param>
        public static implicit operator ActividadeTurmaHorario(WSActividadeTurmaHorario item)
        {
            // Returns the wrapped entity itself, not a copy.
            if (item == null) return null;
            return item.Entity;
        }

        #endregion

        /// <summary>
        /// Devolve a WSActividadeTurmaHorario correspondente ao ID especificado.
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static WSActividadeTurmaHorario GetByID(long ID)
        {
            // The outcome of Select is ignored, so an unknown ID still yields a wrapper and never
            // null.
            var act = new WSActividadeTurmaHorario();
            act.Select(ID);
            return act;
        }

        #region Propriedades do objecto

        /// <summary>
        /// Hora de inicio
        /// </summary>
        public DateTime HoraInicio
        {
            get { return Entity.HoraInicio; }
            set { Entity.HoraInicio = value; }
        }
        
        /// <summary>
        /// Hora de fim
        /// </summary>
        public DateTime HoraFim
        {
            get { return Entity.HoraFim; }
            set { Entity.HoraFim = value; }
        }

        /// <summary>
        /// refActividadeTurma
        /// </summary>
        public long refActividadeTurma
        {
            get { return Entity.refActividadeTurma; }
            set { Entity.refActividadeTurma = value; }
        }

        /// <summary>
        /// Nome da turma
        /// </summary>
        public string ActividadeTurmaNome
        {
            // Read-only in effect: the setter discards the value.
            get { return Entity.TurmaNome; }
            set { }
        }

        /// <summary>
        /// refSala
        /// </summary>
        public long refSala
        {
            get { return Entity.refSala; }
            set { Entity.refSala = value; }
        }

        /// <summary>
        /// Dia semana
        /// </summary>
        public int DiaSemana
        {
            get { return Entity.DiaSemana; }
            set { Entity.DiaSemana = value; }
        }

        #endregion

        /// <summary>
        /// Returns every timetable slot, each wrapped as a WSActividadeTurmaHorario.
        /// </summary>
        public static List<WSActividadeTurmaHorario> GetAll()
        {
            return Convert(ActividadeTurmaHorarioList.GetAll());
        }

        /// <summary>
        /// Apaga o horário da turma
        /// </summary>
        /// <returns></returns>
        public Result<bool> Apagar()
        {
            // Gives three outcomes: Ok(true) when deleted, the entity's error text when the delete
            // fails, and a fixed message when there is no entity.
            if (Entity != null)
            {
                if (Entity.Delete())
                    return Result<bool>.NewOk(true);
                return Result<bool>.Error(Entity.ErrorMsg());
            }
            return Result<bool>.Error("Objecto actividade turma horário inválido");
        }
    }
}
