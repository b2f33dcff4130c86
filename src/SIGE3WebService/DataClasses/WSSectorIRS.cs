/*
 * Wraps a SectorIRS business entity for the web service, passing its name and identifier straight
 * through to the entity on the shared Sige3AppBase database. Implicit conversions let service and
 * business code exchange the two types, and null maps to null in both directions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Business.Produtos.IRS;
using QuabeLor.Sige3.Business;

namespace SIGE3WebService.DataClasses
{
    public class WSSectorIRS : SIGEWebService.EntityWrapper<SectorIRS>
    {
        public WSSectorIRS()
        {
            // A new wrapper gets its own fresh entity, so the property setters below have an
            // Entity to write to.
            this.Entity = new SectorIRS(Sige3AppBase.Database);
        }

        public WSSectorIRS(SectorIRS iten)
            : base(iten)
        {

        }

        public static List<WSSectorIRS> Convert(List<SectorIRS> lista)
        {
            return SIGEWebService.EntityWrapper<SectorIRS>.Convert<WSSectorIRS>(lista);
        }

        public static implicit operator WSSectorIRS(SectorIRS item)
        {
            if (item == null)
                return null;

            return new WSSectorIRS(item);
        }

        public static implicit operator SectorIRS(WSSectorIRS item)
        {
            if (item == null)
                return null;

            return item.Entity;
        }

        public static WSSectorIRS GetByID(long ID)
        {
            // The cast goes through the wrapper's conversion rather than building a wrapper by
            // hand.
            return (WSSectorIRS)SectorIRS.GetByID(Sige3AppBase.Database, ID);
        }

        public String Nome
        {
            get { return Entity.Nome; }
            set { Entity.Nome = value; }
        }

        public Int64 ID
        {
            get { return Entity.ID; }
            set { Entity.ID = value; }
        }
    }
}
