/*
 * Exposes a Periodo to the web service on top of UpdatableEntity, adding its name, start and end
 * times and external id, with implicit conversions in both directions that map null to null.
 */
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Sige3.Business;
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data;
using System.Xml.Serialization;

namespace SIGEWebService.DataClasses
{
    public class WSPeriodo : UpdatableEntity<Periodo>, QuabeLor.IExternalEntity
    {
        public WSPeriodo() : base()
        {
            Entity = new Periodo(Sige3AppBase.Database);
        }
        public WSPeriodo(Periodo iten) : base(iten) { }

        public static List<WSPeriodo> Convert(List<Periodo> lista)
        {
            return Convert<WSPeriodo>(lista);
        }
        public static implicit operator WSPeriodo(Periodo item)
        {
            if (item == null) return null;
            return new WSPeriodo(item);
        }
        public static implicit operator Periodo(WSPeriodo item)
        {
            if (item == null) return null;
            return item.Entity;
        }

        public static WSPeriodo GetByID(long ID)
        {
            // Select's Result is not checked, so an ID that does not exist still returns a
            // wrapper.
            WSPeriodo t = new WSPeriodo();
            t.Select(ID);
            return t;
        }
        public string Nome
        {
            get { return Entity.Nome; }
            set { Entity.Nome = value; }
        }
        public DateTime HoraInicio
        {
            // The start and end hours are full DateTime values taken from the entity without any
            // date checks.
            get { return Entity.HoraInicio; }
            set { Entity.HoraInicio = value; }
        }
        public DateTime HoraFim
        {
            get { return Entity.HoraFim; }
            set { Entity.HoraFim = value; }
        }

        public string ExternalID
        {
            get { return Entity.ExternalID; }
            set { Entity.ExternalID = value; }

        }

        public static List<WSPeriodo> GetAllPeriodos()
        {
            // Reads all rows through ProdPeriodoList.SelectAll and wraps each one in a WSPeriodo.
            return Convert(ProdPeriodoList.SelectAll(Sige3AppBase.Database));           
        }
    }
}
