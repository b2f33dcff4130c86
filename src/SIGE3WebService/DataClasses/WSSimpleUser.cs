/*
 * Wraps a Utilizador as a lightweight, updatable user record for the web service, exposing a
 * process number, a name, an external identifier and group memberships. The parameterless
 * constructor creates an empty entity and normalises its four date fields. GetByID then loads a
 * stored row into that same entity with Select. Setters skip zero process numbers and empty names,
 * so those values never overwrite what is stored. Implicit conversions map null to null.
 */
using QuabeLor;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using SIGEWebService;
using SIGEWebService.DataClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SIGE3WebService.DataClasses
{
    public class WSSimpleUser : SIGEWebService.UpdatableEntity<Utilizador>, IExternalEntity
    {
        public WSSimpleUser()
        {
            this.Entity = new Utilizador(Sige3AppBase.Database);
            // This constructor normalises the dates itself right after creating the entity, so
            // GetByID's object starts with valid dates.
            EnsureValidDates();
        }

        public WSSimpleUser(Utilizador iten)
            : base(iten)
        {

        }

        /// <summary>
        /// Each of the four date fields is replaced by what Utils.GetValid returns for it, keeping
        /// date normalisation in one place.
        /// </summary>
        protected override void EnsureValidDates()
        {
            Entity.BIDataEmissao = Utils.GetValid(Entity.BIDataEmissao);
            Entity.BIValidade = Utils.GetValid(Entity.BIValidade);
            Entity.DataIncricao = Utils.GetValid(Entity.DataIncricao);
            Entity.DataNascimento = Utils.GetValid(Entity.DataNascimento);
        }

        public static List<WSSimpleUser> Convert(List<Utilizador> lista)
        {
            return SIGEWebService.EntityWrapper<Utilizador>.Convert<WSSimpleUser>(lista);
        }

        public static implicit operator WSSimpleUser(Utilizador item)
        {
            if (item == null)
                return null;

            return new WSSimpleUser(item);
        }

        public static implicit operator Utilizador(WSSimpleUser item)
        {
            if (item == null)
                return null;

            return item.Entity;
        }

        public static WSSimpleUser GetByID(long ID)
        {
            // Building through the parameterless constructor means dates are normalised before
            // Select loads row ID into the same entity, and the wrapper is returned whatever
            // Select does.
            WSSimpleUser item = new WSSimpleUser();
            item.Select(ID);
            return item;
        }

        public Int64 Processo
        {
            get
            {
                return Entity.Processo;
            }
            set
            {
                // Zero counts as not supplied and leaves the current value. For example, setting 0
                // on a user with process 42 keeps 42.
                if (value != 0)
                    Entity.Processo = value;
            }
        }

        public String Nome
        {
            get
            {
                // The getter reads only NomeCompleto, which is why the setter writes both fields.
                return Entity.NomeCompleto;
            }
            set
            {
                // Null or empty names are ignored. Any other value goes to both Nome and
                // NomeCompleto, so reading Nome back returns exactly what was set.
                if (!String.IsNullOrEmpty(value))
                {
                    Entity.Nome = value;
                    Entity.NomeCompleto = value;
                }
            }
        }

        public String ExternalID
        {
            get { return Entity.ExternalID; }
            set { Entity.ExternalID = value; }
        }

        public List<WSUtilizadorGrupo> Grupos
        {
            // Groups are converted afresh on every read, and there is no setter, so groups cannot
            // be assigned through this property.
            get { return WSUtilizadorGrupo.Convert(Entity.Grupos); }
        }

        public static List<WSSimpleUser> GetAll()
        {
            // Loads every user from the shared database and wraps each one through Convert.
            UtilizadorList list = UtilizadorList.SelectAll(Sige3AppBase.Database);
            return WSSimpleUser.Convert(list);
        }
    }
}
