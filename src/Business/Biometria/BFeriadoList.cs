/*
 * List of holidays that creates each row as a BFeriado. Besides the ID lookups it offers
 * SelectByDate, which fills a fresh list with the holidays whose update stamps fall in a time
 * window.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Biometria
{
    public class BFeriadoList : BioFeriadoList<BFeriado>
    {
        public BFeriadoList(Sige3Database db) : base(db)
        {
        }

        protected override BFeriado CreateItem(Sige3Database database)
        {
            return new BFeriado(database);
        }

        public int IndexOfID(long ID)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].ID == ID)
                    return i;
            return -1;
        }

        public int IndexOf(BFeriado item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>Holidays changed after data and up to datalimite.</summary>
        public static BFeriadoList SelectByDate(Sige3Database db, DateTime data, DateTime datalimite)
        {
            // A new list is built on every call, so earlier results are never merged in, and the
            // returned list is never null.
            BFeriadoList list = new BFeriadoList(db);
            list.SelectRowByUpdateDatas(data, datalimite);
            return list;
        }
    }
}
