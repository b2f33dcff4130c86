/*
 * Typed list of penalty rules built on the generated table list, with helpers to load all rules or
 * those for a day count and to search by ID.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Enums;
using QuabeLor.Sige3.Business;
using System.Collections.Generic;
using Compare = QuabeLor.Strings.MioValidateResources.ValidadeCompare;
using Date = QuabeLor.Strings.MioValidateResources.ValidateDate;
using Layout = QuabeLor.Strings.MioResources;
using Layout2 = QuabeLor.Strings.MioValidateResources;

namespace QuabeLor.Business.Documentos.MultasFaturacao
{
    public class MultaFaturacaoList : tblMultaFaturacaoList<MultaFaturacao>
    {
        public MultaFaturacaoList(Sige3Database db) : base(db)
        {
        }

        /// <summary>
        /// Each read builds a new List&lt;object&gt; holding the current items, so adding to or
        /// removing from it leaves this list unchanged.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        private List<object> GetAsGeneric()
        {
            List<object> Lista = new List<object>();
            for (int i = 0; i < Count; i++) Lista.Add(this[i]);
            return Lista;
        }

        protected override MultaFaturacao CreateItem(Sige3Database database)
        {
            return new MultaFaturacao(database);
        }

        public MultaFaturacaoList Clone()
        {
            return (MultaFaturacaoList)MemberwiseClone();
        }

        public bool Contains(MultaFaturacao item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Linear search that stops at the first match and returns -1 when no item has the ID.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;
            for (int i = 0; i < Count && index == -1; i++)
                if (this[i].ID == ID) index = i;
            return index;
        }

        /// <summary>
        /// Matches by ID rather than by reference, so another instance with the same ID counts as
        /// found; null gives -1.
        /// </summary>
        public int IndexOf(MultaFaturacao item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static MultaFaturacaoList SelectAll(Sige3Database db)
        {
            MultaFaturacaoList list = new MultaFaturacaoList(db);
            list.SelectAll();
            return list;
        }

        public new void SelectAll()
        {
            base.SelectAll();
        }

        /// <summary>
        /// Always queries the application database, not one passed in.
        /// </summary>
        public static MultaFaturacaoList SelectByDias(int dias)
        {
            MultaFaturacaoList list = new MultaFaturacaoList(Sige3AppBase.Database);
            list.SelectRowByDias(dias);
            return list;
        }
    }
}
