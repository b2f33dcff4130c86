/*
 * Holds a typed list of copier rows loaded through the generated base list, which calls
 * `CreateItem` to build each `Copier`. Lookups such as `Contains` and `IndexOf` go by `CopierID`
 * with a linear scan. `SelectByProduto` replaces the contents with the copiers linked to one
 * product.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Hardware.Copiers
{
    public class CopierList : tblCopierList<Copier>
    {
        public CopierList(Sige3Database db)
            : base(db)
        {

        }

        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        /// <summary>
        /// Copies the items into a new `List&lt;object&gt;` on every access, so adding or removing
        /// items in the result leaves this list unchanged.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> res = new List<object>();
            for (int i = 0; i < this.Count; i++) res.Add(this[i]);

            return res;

        }

        /// <summary>
        /// The base loader calls this factory for each row it reads, tying new items to the given
        /// database.
        /// </summary>
        protected override Copier CreateItem(Sige3Database database)
        {
            return new Copier(database);
        }

        /// <summary>
        /// Shallow copy: fields are copied by reference, so whatever they point to is shared with
        /// the original.
        /// </summary>
        public CopierList Clone()
        {
            return (CopierList)this.MemberwiseClone();
        }

        /// <summary>
        /// Membership is by `CopierID` through `IndexOf`, not by object reference.
        /// </summary>
        public bool Contains(Copier item)
        {
            return IndexOf(item) != -1;
        }

        public static CopierList SelectAll(Sige3Database db)
        {
            CopierList list = new CopierList(db);
            list.SelectAll();
            return list;
        }

       
        /// <summary>
        /// The list is cleared before the null check, so a null product leaves it empty rather than
        /// holding the previous results.
        /// </summary>
        public void SelectByProduto(Produto P)
        {
            this.Clear();

            if (P == null) return;

            SelectRowByProdutoID(P.ProdutoID);

            return;
        }

        /// <summary>
        /// Linear scan that stops at the first match; returns -1 when no item has the ID.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int res = -1;
            for (int i = 0; i < this.Count && (res == -1); i++) if (this[i].CopierID == ID) res = i;
            return res;
        }

        public int IndexOf(Copier item)
        {
            if (item == null) return -1;
            else return IndexOfID(item.CopierID);
        }
    }
}
