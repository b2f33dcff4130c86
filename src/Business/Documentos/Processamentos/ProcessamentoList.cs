/*
 * Typed list of Processamento rows over tblProcessamentoList, adding the factory for loaded items,
 * an object-typed copy for generic consumers, a shallow clone and lookup by ID.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Documentos.Processamentos
{
    public class ProcessamentoList : tblProcessamentoList<Processamento>
    {
        public ProcessamentoList(Sige3Database db) : base(db) { }

        protected override Processamento CreateItem(Sige3Database database)
        {
            return new Processamento(database);
        }

        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }

        /// <summary>
        /// Copies the item references into a new List&lt;object&gt;; later changes to this list do
        /// not change the copy.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> ret = new List<object>();
            for (int i=0;i<this.Count;i++)
                ret.Add(this[i]);
            return ret;
        }

        public ProcessamentoList Clone()
        {
            return (ProcessamentoList)MemberwiseClone();
        }


        public bool Contains(Processamento item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Returns the index of the first item with that ID by linear scan, or -1; Contains and
        /// IndexOf therefore use ID equality, not reference equality.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int ret = -1;
            for (int i = 0; i< this.Count && ret == -1 ; i++)
                if (this[i].ProcessamentoID == ID) ret = i;
            return ret;
        }

        public int IndexOf(Processamento item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ProcessamentoID);
        }
    }
}
