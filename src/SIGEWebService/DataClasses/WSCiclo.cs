/*
 * Exposes a TurmaCiclo to the web service under the name WSCiclo, with loading, insert and update
 * inherited from UpdatableEntity and only Nome and ExternalID mapped. Implicit operators convert
 * both ways and map null to null.
 */
using QuabeLor.Sige3.Business;
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Business.Turmas.Ciclos;

namespace SIGEWebService.DataClasses
{
    public class WSCiclo : UpdatableEntity<TurmaCiclo>, QuabeLor.IExternalEntity
    {
        public WSCiclo() : base() 
        { 
            Entity = new TurmaCiclo(Sige3AppBase.Database); 
        }
        public WSCiclo(TurmaCiclo iten) : base(iten) { }

        public static List<WSCiclo> Convert(List<TurmaCiclo> lista)
        {
            return Convert<WSCiclo>(lista);
        }
        public static implicit operator WSCiclo(TurmaCiclo item)
        {
            if (item == null) return null;
            return new WSCiclo(item);
        }
        public static implicit operator TurmaCiclo(WSCiclo item)
        {
            if (item == null) return null;
            return item.Entity;
        }

        public static WSCiclo GetByID(long ID)
        {
            // The Result of Select is discarded, so an unknown ID returns a wrapper around an
            // unloaded entity instead of null.
            WSCiclo t = new WSCiclo();
            t.Select(ID);
            return t;
        }
        public string Nome
        {
            get { return Entity.Nome; }
            set { Entity.Nome = value; }
        }
        public string ExternalID
        {
            get { return Entity.ExternalID; }
            set { Entity.ExternalID = value; }
        }

        public static List<WSCiclo> GetAll()
        {
            // Loads every row through TurmaCicloList.SelectAll and wraps each one.
            return Convert(TurmaCicloList.SelectAll(Sige3AppBase.Database));
        }
    }
}
