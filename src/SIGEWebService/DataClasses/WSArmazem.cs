/*
 * Exposes an Armazem record to the web service on top of UpdatableEntity, mapping its name,
 * establishment reference and external id, with implicit conversions both ways that map null to
 * null.
 */
using QuabeLor.Business.Armazems;
using QuabeLor.Sige3.Business;
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data;
using System.Xml.Serialization;

namespace SIGEWebService.DataClasses
{
    public class WSArmazem : UpdatableEntity<Armazem>, QuabeLor.IExternalEntity
    {
        public WSArmazem() : base() 
        { 
            Entity = new Armazem(Sige3AppBase.Database); 
        }
        public WSArmazem(Armazem iten) : base(iten) { }

        public static List<WSArmazem> Convert(List<Armazem> lista) 
        {
            return Convert<WSArmazem>(lista);
        }
        public static implicit operator WSArmazem(Armazem item)
        { 
            if (item == null) return null;
            return new WSArmazem(item);
        }
        public static implicit operator Armazem(WSArmazem item)
        { 
            if (item == null) return null;
            return item.Entity;
        }

        /// <summary>
        /// The Result of Select is not checked, so a missing ID still yields a wrapper.
        /// </summary>
        public static WSArmazem GetByID(long ID)
        {
            WSArmazem t = new WSArmazem();
            t.Select(ID);
            return t;
        }
        public string Nome
        {
            get { return Entity.Nome; }
            set { Entity.Nome = value; }
        }        
        /// <summary>
        /// This ID hides the inherited one: setting it only changes Entity.ID and does not load the
        /// record, unlike UpdatableEntity.ID, whose setter calls Select.
        /// </summary>
        public long ID
        {
            set { Entity.ID = value; }
            get { return Entity.ID; }
        }
        public long RefEstabelecimento
        {
            set { Entity.refEstablecimento = value ; }
            get { return Entity.refEstablecimento;  }
        }

        public string ExternalID
        {
            get { return Entity.ExternalID; }
            set { Entity.ExternalID = value; }
        }

        /// <summary>
        /// The list comes from ArmazemList.GetAll, with each item wrapped by Convert.
        /// </summary>
        public static List<WSArmazem> GetAll()
        {
            return Convert(ArmazemList.GetAll());
        }
    }
}
