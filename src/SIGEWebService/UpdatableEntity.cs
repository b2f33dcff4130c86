/*
 * Adds database operations to EntityWrapper for entities that carry an ID and an external id. The
 * entity is created on first access if none was given. Insert and Update run EnsureValidDates and
 * then the entity's own call. Each outcome comes back as a Result holding the ID or the entity's
 * error message rather than throwing.
 */
using QuabeLor;
using QuabeLor.Sige3.Business;
using QuabeLor.Exceptions;
using System.Diagnostics;
using QuabeLor.Data;
using QuabeLor.Applications;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace SIGEWebService
{
    public class UpdatableEntity<T> : EntityWrapper<T>, SIGE3WebService.IUpdatableEntity where T : class, QuabeLor.Data.IDBEntityBase, QuabeLor.IExternalEntity
    {
        public long ID 
        {
            get { return Entity.ID; }
            // Zero and the ID already held are ignored, and any other value loads that record
            // through Select; for example, setting 12 on an entity holding 12 does nothing, while
            // 15 reloads.
            set { if (value != 0 && Entity.ID != value) Entity.Select(value); }
        }

        public UpdatableEntity()
        { }

        public UpdatableEntity(T entity) : base(entity)
        { }

        public virtual Result<bool> Update()
        {
            EnsureValidDates();

            if (Entity.Update())
                return Result<bool>.NewOk(true);

            return Result<bool>.Error(Entity.ErrorMsg());
        }

        public virtual Result<long> Insert()
        {
            EnsureValidDates();

            // The entity's Insert returning 0 is read as failure.
            if (Entity.Insert() != 0)
                return Result<long>.NewOk(Entity.ID);
            return Result<long>.Error(Entity.ErrorMsg());
        }
        
        public virtual Result<long> InsertOrUpdate(bool novo)
        {
            if (novo)
            {
                Result<long> novoRes = Insert();
                // Failed inserts and updates are written to the application log before the Result
                // returns to the caller.
                if (!novoRes.Ok)
                    MioApplicationBase.Log("Novo: " + novoRes.Message,
                       System.Diagnostics.EventLogEntryType.Error);
                return novoRes;
                
            }
            else
            {
                Result<bool> updateRes = Update();
                if (updateRes.Ok)
                    return Result<long>.NewOk(Entity.ID);
                else
                {
                    MioApplicationBase.Log("WS Actualizar " + 
                        updateRes.GetType().ToString() 
                        + ": " + updateRes.Message, 
                        System.Diagnostics.EventLogEntryType.Error);
                    return Result<long>.Error(updateRes.Message);
                }
            }
        }

        /// <summary>
        /// Empty hook run before each Insert and Update, which derived wrappers can override to
        /// correct dates.
        /// </summary>
        protected virtual void EnsureValidDates()
        {
        }
        
        public Result<long> Select(long ID) 
        { 
            if (Entity.Select(ID))
                return Result<long>.NewOk(Entity.ID);
            return Result<long>.Error(Entity.ErrorMsg());
        }

        [JsonIgnore]
        [XmlIgnore]
        public override T Entity
        {
            get
            {
                if (base.Entity == null)
                    base.Entity = Sige3AppBase.Database.CreateInstance(typeof(T)) as T;
                return base.Entity;
            }
            set
            {
                base.Entity = value;
            }
        }

        public string ExternalID
        {
            get { return Entity.ExternalID; }
            set { Entity.ExternalID = value; }

        }
    }
}
