/*
 * Wraps a Terceiro business entity for the web service, passing its type and name through to the
 * entity. The parameterless constructor creates a fresh entity on the shared database, while the
 * other wraps an existing one. The implicit conversions map null to null in both directions, so
 * either type can be handed to code expecting the other.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Business.Terceiros;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Acessos;
using QuabeLor.Types.Enums2;

namespace SIGE3WebService.DataClasses
{
    public class WSTerceiro : SIGEWebService.EntityWrapper<Terceiro>
    {
        public WSTerceiro()
        {
            this.Entity = new Terceiro(Sige3AppBase.Database);
        }

        public WSTerceiro(Terceiro iten)
            : base(iten)
        {

        }

        public static List<WSTerceiro> Convert(List<Terceiro> lista)
        {
            return SIGEWebService.EntityWrapper<Terceiro>.Convert<WSTerceiro>(lista);
        }

        /// <summary>
        /// Lets a Terceiro be used wherever a WSTerceiro is expected; each conversion builds a new
        /// wrapper.
        /// </summary>
        public static implicit operator WSTerceiro(Terceiro item)
        {
            if (item == null)
                return null;

            return new WSTerceiro(item);
        }

        public static implicit operator Terceiro(WSTerceiro item)
        {
            if (item == null)
                return null;

            return item.Entity;
        }

        public TerceiroTipos Tipo
        {
            get
            {
                return Entity.Tipo;
            }
            set
            {
                // Only the type setter checks for a missing entity, skipping the assignment. The
                // getter and the name accessors read Entity directly and require one to be
                // wrapped.
                if (Entity != null)
                    Entity.Tipo = value;
            }
        }

        public string Nome
        {
            get
            {
                return Entity.Nome;
            }
            set
            {
                // The name is written as given, with no empty or null check, unlike the name
                // setter on the user wrapper.
                Entity.Nome = value;
            }
        }




    }
}
