/*
 * List of T&A key codes built as BCodigoTna items. It offers three linear lookups: by row ID, by
 * item (through its ID) and by Codigo.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Biometria
{
    public class BCodigoTnaList : BioCodigoTnaList<BCodigoTna>
    {
        public BCodigoTnaList(Sige3Database db) : base(db)
        {
        }

        protected override BCodigoTna CreateItem(Sige3Database database)
        {
            return new BCodigoTna(database);
        }

        public int IndexOfID(long ID)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].ID == ID)
                    return i;
            return -1;
        }

        public int IndexOf(BCodigoTna item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>Index of the entry for a T&amp;A key code, -1 when absent.</summary>
        public int IndexOfCodigo(int codigo)
        {
            // Returns the first entry whose Codigo matches, so later duplicates are never reached.
            // Example: codes [3, 5, 5] with codigo 5 give index 1.
            for (int i = 0; i < Count; i++)
                if (this[i].Codigo == codigo)
                    return i;
            return -1;
        }
    }
}
