/*
 * Collection of sibling link rows with query helpers. Each static method creates a list, runs one
 * base-class select and returns the filled list. All of them except SelectAll use the
 * application-wide Sige3AppBase.Database. Membership tests compare rows by ID rather than by
 * object reference.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
namespace QuabeLor.Business.PreInscricoes
{
    public class PIUtilizadorIrmaosList : tblPIUtilizadorIrmaosList<PIUtilizadorIrmaos>
    {
        public PIUtilizadorIrmaosList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }
        /// <summary>
        /// Factory the base list calls to build one item per loaded row.
        /// </summary>
        protected override PIUtilizadorIrmaos CreateItem(Sige3Database database)
        {
            return new PIUtilizadorIrmaos(database);
        }
        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        /// <summary>
        /// Copies the items, in order, into a new List&lt;object&gt; for code that needs an untyped
        /// list.
        /// </summary>
        List<object> GetAsGeneric()
        {
            List<object> Result = new List<object>();
            for (int i = 0; i < Count; i++)
                Result.Add(this[i]);
            return Result;
        }
        public PIUtilizadorIrmaosList Clone()
        {
            return (PIUtilizadorIrmaosList)MemberwiseClone();
        }
        public bool Contains(PIUtilizadorIrmaos item)
        {
            return !(IndexOf(item) == -1);
        }
        /// <summary>
        /// Linear scan that stops at the first item with this ID and returns its index. It returns
        /// -1 when nothing matches, including on an empty list.
        /// </summary>
        public int IndexOfID(Int64 ID)
        {
            int R = -1;
            for (int i = 0; (i < Count) && (R == -1); i++)
                if (this[i].ID == ID) R = i;
            return R;
        }
        /// <summary>
        /// A null item gives -1, so Contains(null) is false.
        /// </summary>
        public int IndexOf(PIUtilizadorIrmaos item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }
        public static PIUtilizadorIrmaosList SelectAll(Sige3Database db)
        {
            PIUtilizadorIrmaosList Items = new PIUtilizadorIrmaosList(db);
            Items.SelectAll();
            return Items;
        }
        /// <summary>
        /// Fills the list through the base SelectRowByBase query for this ID.
        /// </summary>
        public static PIUtilizadorIrmaosList SelectByPIUtilizador(Int64 ID)
        {
            PIUtilizadorIrmaosList Items = new PIUtilizadorIrmaosList(Sige3AppBase.Database);
            Items.SelectByBase(ID);
            return Items;
        }
        void SelectByBase(Int64 ID)
        {
            SelectRowByBase(ID);
        }

        /// <summary>
        /// Internal lookup that PIUtilizador uses for both sibling lists and in Delete.
        /// </summary>
        internal static PIUtilizadorIrmaosList GetByPreInscrito(long p)
        {
            PIUtilizadorIrmaosList items = new PIUtilizadorIrmaosList(Sige3AppBase.Database);
            items.SelectUtilizadorRowByPreInscrito(p);
            return items;
        }
        
        public static PIUtilizadorIrmaosList GetByrefPIUtilizador(long p)
        {
            PIUtilizadorIrmaosList items = new PIUtilizadorIrmaosList(Sige3AppBase.Database);
            items.SelectByrefPIUtilizador(p);
            return items;
        }
    }
}
