/*
 * Exposes an UtilizadorInscricaoActividade record, meaning a user's enrolment in an activity,
 * through UpdatableEntity and IExternalEntity. Properties pass straight through to the wrapped
 * Entity. Static helpers load one record by ID or all records, implicit operators convert in both
 * directions, and Apagar deletes the record and reports the outcome as a Result<bool>.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SIGEWebService;
using QuabeLor.Business.UtilizadorIncricaoActividades;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;

namespace QuabeLor.WebServices.DataClasses
{
    public class WSUtilizadorActividade : UpdatableEntity<UtilizadorInscricaoActividade >,IExternalEntity
    {
        /// <summary>
        /// Binds a new entity to the shared Sige3AppBase database so that Select and the setters
        /// work on it.
        /// </summary>
        public WSUtilizadorActividade()
            : base()
        {
            Entity = new UtilizadorInscricaoActividade(Sige3AppBase.Database);
        }
        public WSUtilizadorActividade(UtilizadorInscricaoActividade iten) : base(iten) { }

        /// <summary>
        /// Hides the inherited Convert so a list of entities comes back as a list typed as this
        /// wrapper.
        /// </summary>
        public static new List<WSUtilizadorActividade> Convert(List<UtilizadorInscricaoActividade> lista)
        {
            return EntityWrapper<UtilizadorInscricaoActividade>.Convert<WSUtilizadorActividade>(lista);
        }
        /// <summary>
        /// Returns null for null, so a missing entity never turns into an empty wrapper.
        /// </summary>
        public static implicit operator WSUtilizadorActividade(UtilizadorInscricaoActividade item)
        {
            if (item == null)
                return null;
            return new WSUtilizadorActividade(item);
        }
        /// <summary>
        /// Gives back the wrapped instance itself, with no copy made.
        /// </summary>
        public static implicit operator UtilizadorInscricaoActividade(WSUtilizadorActividade item)
        {
            if (item == null)
                return null;
            return item.Entity;
        }

        /// <summary>
        /// Always returns a new wrapper after calling Select, whatever Select does, so callers have
        /// to check the loaded data themselves to spot an ID that was not found.
        /// </summary>
        public static WSUtilizadorActividade GetByID(long ID)
        {
            WSUtilizadorActividade i = new WSUtilizadorActividade();
            i.Select(ID);
            return i;
        }

        public long refUtilizador { get { return Entity.refUtilizador; } set { Entity.refUtilizador = value; } }
        public long refActividade { get { return Entity.refActividade; } set { Entity.refActividade = value; } }
        public long refActividadeTurma { get { return Entity.refActividadeTurma; } set { Entity.refActividadeTurma = value; } }
        public DateTime DataInsercao { get { return Entity.DataInsercao; } set { Entity.DataInsercao = value; } }
        /// <summary>
        /// Maps to the entity's DataIncricao field.
        /// </summary>
        public DateTime DataInscricao { get { return Entity.DataIncricao; } set { Entity.DataIncricao = value; } }
        public DateTime DataCancelamento { get { return Entity.DataCancelamento; } set { Entity.DataCancelamento = value; } }
        public bool Inscrito { get { return Entity.Inscrito; } set { Entity.Inscrito = value; } }
        public bool Cancelada { get { return Entity.Cancelada; } set { Entity.Cancelada = value; } }
        public long refAnoLectivo { get { return Entity.refAnoLectivo; } set { Entity.refAnoLectivo = value; } }
        public long refUtilizadorAvenca { get { return Entity.refUtilizadorAvenca; } set { Entity.refUtilizadorAvenca = value; } }
        public static List<WSUtilizadorActividade> GetAll()
        {
            return Convert(UtilizadorInscricaoActividadeList.GetAll());
        }

        /// <summary>
        /// A null Entity, or a Delete that returns false, comes back as an error Result, and in the
        /// second case the message is the entity's ErrorMsg.
        /// </summary>
        public Result<bool> Apagar()
        {
            if (Entity != null)
            {
                if (Entity.Delete())
                    return Result < bool >.NewOk(true);
                else
                    return Result<bool>.Error(Entity.ErrorMsg());
            }
            else
                return Result<bool>.Error("Objecto utilizador actividade inválido");
        }
    }
}
