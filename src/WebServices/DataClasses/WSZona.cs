/*
 * Exposes the BusZona entity, a bus zone, through UpdatableEntity and IExternalEntity, with the
 * entity's Designacao published as Nome. There are helpers to load a zone by ID or all zones, and
 * implicit operators that convert in both directions and map null to null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SIGEWebService;
using QuabeLor.Business.Autocarros;
using QuabeLor.Sige3.Business;

namespace QuabeLor.WebServices.DataClasses
{
    public class WSZona : UpdatableEntity<BusZona>, IExternalEntity
    {
        public WSZona()
            : base()
        {
            // Binds the new entity to the shared Sige3AppBase database.
            Entity = new BusZona(Sige3AppBase.Database);
        }
        public WSZona(BusZona iten) : base(iten) { }


        public static new List<WSZona> Convert(List<BusZona> lista)
        {
            return EntityWrapper<BusZona>.Convert<WSZona>(lista);
        }
        public static implicit operator WSZona(BusZona item)
        {
            if (item == null)
                return null;
            return new WSZona(item);
        }
        public static implicit operator BusZona(WSZona item)
        {
            if (item == null)
                return null;
            return item.Entity;
        }
        /// <summary>
        /// Returns the wrapper even when Select finds nothing, so callers must check what was
        /// loaded.
        /// </summary>
        public static WSZona GetByID(long ID)
        {
            WSZona i = new WSZona();
            i.Select(ID);
            return i;
        }
        public string Nome { get { return Entity.Designacao;} set { Entity.Designacao = value;} }
        
        /// <summary>
        /// Passes the shared database to BusZonaList.SelectAll and wraps every zone it returns.
        /// </summary>
        public static List<WSZona> GetAll()
        {
            return Convert(BusZonaList.SelectAll(Sige3AppBase.Database));
        }
    }
}
