/*
 * Typed list of holiday profiles. CreateItem lets the base list build BPerfilFeriado rows as it
 * loads them, and lookups match items by ID rather than by reference.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Biometria
{
    public class BPerfilFeriadoList : BioPerfilFeriadoList<BPerfilFeriado>
    {
        public BPerfilFeriadoList(Sige3Database db) : base(db)
        {
        }

        protected override BPerfilFeriado CreateItem(Sige3Database database)
        {
            return new BPerfilFeriado(database);
        }

        /// <summary>
        /// Linear scan that returns the first position whose ID matches, or -1 when none does.
        /// </summary>
        public int IndexOfID(long ID)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].ID == ID)
                    return i;
            return -1;
        }

        /// <summary>
        /// A different instance of the same row is found, because the match is on ID; a null item
        /// gives -1.
        /// </summary>
        public int IndexOf(BPerfilFeriado item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>Holiday profiles changed after data and up to datalimite.</summary>
        public static BPerfilFeriadoList SelectByDate(Sige3Database db, DateTime data, DateTime datalimite)
        {
            // The date filtering is done by the base query; the returned list is a new instance
            // and never null.
            BPerfilFeriadoList list = new BPerfilFeriadoList(db);
            list.SelectRowByUpdateDatas(data, datalimite);
            return list;
        }
    }
}
