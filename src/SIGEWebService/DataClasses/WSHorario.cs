/*
 * Wraps a timetable entry (Horario) for the web service: subject, weekday, start and end times,
 * user, class and a deleted flag. Static helpers load one entry by ID, or a list of all entries,
 * of those with an external ID, or of those without one, and each list is converted through
 * EntityWrapper. Properties read and write straight through to the wrapped entity, so an
 * assignment changes that entity.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Business.Utilizadores.Horarios;
using QuabeLor.Business.Disciplinas;
using QuabeLor.Types.Enums2;

namespace SIGEWebService.DataClasses
{
    public class  WSHorario : UpdatableEntity<Horario>, QuabeLor.IExternalEntity
    {

        /// <summary>
        /// Binds a new entity to the shared application database so that GetByID can call Select on
        /// it.
        /// </summary>
        public WSHorario()
        {
            Entity = new Horario(QuabeLor.Sige3.Business.Sige3AppBase.Database);
        }
        public WSHorario(Horario iten)
            : base(iten)
        {

        }
        public static List<WSHorario> Convert(List<Horario> lista)
        {

            return EntityWrapper<Horario>.Convert<WSHorario>(lista);
        }
        public static implicit operator WSHorario(Horario item) { if (item == null) return null; else return new WSHorario(item); } 
        public static implicit operator Horario(WSHorario item) { if (item == null) return null; else return item.Entity; }
        public static WSHorario GetByID(long ID)
        {
            WSHorario ws= new WSHorario();
            ws.Select(ID);
            return ws;
        }
        public static List<WSHorario> GetAll()
        {
            return Convert(HorarioList.SelectAll(QuabeLor.Sige3.Business.Sige3AppBase.Database));
        }
        public static List<WSHorario> GetAllWithExternalID()
        {
            return Convert(HorarioList.GetAllWithExternalID());
        }
        public static List<WSHorario> GetAlllWithoutExternalID()
        {
            return Convert(HorarioList.GetAllWithoutExternalID());
        }


        /// <summary>
        /// Reads and writes go through conversions between the wrapper type and the entity's own
        /// type, and Utilizador and Turma below work the same way.
        /// </summary>
        public WSDisciplina Disciplina
        {
            get { return Entity.Disciplina; }
            set { Entity.Disciplina = value; }
        }

        public DiasSemana DiaDaSemanda
        {
            get { return Entity.DiaDaSemana; }
            set { Entity.DiaDaSemana = value; }
        }

        public DateTime HoraInicio
        {
            get { return Entity.Inicio; }
            set { Entity.Inicio = value; }
        }

        public DateTime HoraFim
        {
            get { return Entity.Fim; }
            set { Entity.Fim = value; }
        }

        public WSUtilizador Utilizador
        {
            get { return Entity.Utilizador; }
            set { Entity.Utilizador = value; }
        }

        public WSTurma Turma
        {
            get { return Entity.Turma; }
            set { Entity.Turma = value; }
        }

        /// <summary>
        /// Maps the entity's Deleteds value to a bool. It reads true only when deleted equals
        /// Deleted exactly, so any other value reads as false. Setting false writes NotDeleted.
        /// </summary>
        public bool Apagado
        {
            get { return (Entity.deleted == QuabeLor.Data.Deleteds.Deleted); }
            set { Entity.deleted = value ? QuabeLor.Data.Deleteds.Deleted : QuabeLor.Data.Deleteds.NotDeleted; }
        }
    }
}
