/*
 * Exposes a Refeitorio to the web service as a plain EntityWrapper with its name and ID, so it
 * offers listing and conversion but no insert, update or select.
 */
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Sige3.Business;
using System;
using System.Collections.Generic;

namespace SIGEWebService.DataClasses
{
    public class WSRefeitorio : EntityWrapper<Refeitorio>
    {
        public WSRefeitorio() : base() 
        { 
            Entity = new Refeitorio(Sige3AppBase.Database); 
        }
        public WSRefeitorio(Refeitorio iten) : base(iten) { }

        public static List<WSRefeitorio> Convert(List<Refeitorio> lista) 
        {
            return Convert<WSRefeitorio>(lista);
        }
        public static implicit operator WSRefeitorio(Refeitorio item)
        { 
            // A null Refeitorio converts to a null wrapper.
            if (item == null) return null;
            return new WSRefeitorio(item);
        }
        public static implicit operator Refeitorio(WSRefeitorio item)
        { 
            if (item == null) return null;
            return item.Entity;
        }

        public string Nome
        {
            get { return Entity.Nome; }
            set { Entity.Nome = value; }
        }
        public long ID
        {
            // Setting ID only changes the key on the entity; it does not load the matching record.
            get { return Entity.ID; }
            set { Entity.ID = value; }
        }

        public static List<WSRefeitorio> GetAll()
        {
            // Wraps every row from RefeitorioList.SelectAll.
            return Convert(RefeitorioList.SelectAll(Sige3AppBase.Database));
        }        
    }
}
