/*
 * Typed list of UtilizadorVector records. CreateItem makes the base list build UtilizadorVector
 * items, and SelectByUtilizador loads one user's rows. IndexOf and Contains match items by
 * UtilizadorVectorID.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Data;

namespace QuabeLor.Business.Utilizadores
{
    public class UtilizadorVectorList : tblUtilizadorVectorList<UtilizadorVector>
    {
        public UtilizadorVectorList(Sige3Database db)
            : base(db)
        {
        }
        protected override UtilizadorVector CreateItem(Sige3Database database)
        {
            return new UtilizadorVector(database);
        }

        public void SelectByUtilizador( Utilizador ut )
        {
            // Clearing comes first, so a null user yields an empty list.
            Clear();

            if (ut == null)
                return;

            SelectRowByUtilizador(ut.UtilizadorID);
        }
        public int IndexOfID(long ID)
        {
            int index = -1;

            // Linear scan that stops at the first match and returns -1 when nothing matches.
            for (int i = 0; i < Count && index == -1; i++)
                if (this[i].UtilizadorVectorID == ID)
                    index = i;

            return index;
        }
        public int IndexOf(UtilizadorVector item)
        {
            if (item == null)
                return -1;

            return IndexOfID(item.UtilizadorVectorID);
        }
        public UtilizadorVectorList Clone()
        {
            // Shallow copy, so its reference fields, including any item storage kept by the base
            // list, are shared with the original.
            return (UtilizadorVectorList)MemberwiseClone();
        }
        public bool Contains(UtilizadorVector item)
        {
            return IndexOf(item) != -1;
        }
    }
}
