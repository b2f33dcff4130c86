/*
 * Wraps Sala entities as updatable external entities for the web service, exposing Nome, Sala and
 * ExternalID as read-write properties that go straight to the entity. GetByID loads a row through
 * the base class's Select, and GetByExternalID wraps the business lookup's result.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Salas;

namespace QuabeLor.WebServices.DataClasses
{
    public class WSSala : SIGEWebService.UpdatableEntity<Sala>, IExternalEntity
    {
        public WSSala()
        {
            Entity = new Sala(QuabeLor.Sige3.Business.Sige3AppBase.Database);
        }

        public WSSala(Sala iten)
            :
            base(iten)
        {
        }

        public static List<WSSala> Convert(List<Sala> lista)
        {
            return Convert<WSSala>(lista);
        }

        public static implicit operator WSSala(Sala item)
        {
            if (item == null) return null;

            return new WSSala(item);
        }

        public static implicit operator Sala(WSSala item)
        {
            if (item == null) return null;

            return item.Entity;
        }

        /// <summary>
        /// Creates a new wrapper and calls Select on the wrapper itself, the inherited
        /// UpdatableEntity method, rather than on a bare entity.
        /// </summary>
        public static WSSala GetByID(long ID)
        {
            WSSala linha = new WSSala();
            linha.Select(ID);
            return linha;
        }

        public string Nome
        {
            get { return Entity.Nome; }

            set { Entity.Nome = value; }
        }

        public string Sala
        {
            get { return Entity.Sala; }

            set { Entity.Sala = value; }
        }

        public string ExternalID
        {
            get { return Entity.ExternalID; }

            set { Entity.ExternalID = value; }
        }

        public static List<WSSala> GetAll()
        {
            return Convert(SalaList.GetAll());
        }

        /// <summary>
        /// Calls the constructor without a null check, unlike the implicit operator. Whatever
        /// Sala.GetByExternalID returns, null included, is therefore wrapped.
        /// </summary>
        public static WSSala GetByExternalID(string externalid)
        {
            QuabeLor.Business.Salas.Sala item = QuabeLor.Business.Salas.Sala.GetByExternalID(externalid);

            return new WSSala(item);
        }
    }
}
