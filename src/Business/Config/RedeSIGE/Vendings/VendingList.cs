/*
 * Typed list of Vending machines with factories and ID lookups. Static methods create a list on a
 * database, run a base select (all rows, by establishment, or by product), and return it.
 * IndexOfID, IndexOf and Contains scan the loaded items by VendingID.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Config.RedeSIGE.Vendings
{
    public class VendingList : tblVendingList<Vending>
    {
        public VendingList(Sige3Database db)
            : base(db)
        {
            //Initializer
        }


        protected override Vending CreateItem(Sige3Database database)
        {
            return new Vending(database);
        }

        public List<Object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<object> GetAsGeneric()
        {
            List<Object> lst = new List<object>();
            for (int i = 0; i < Count; i++)
            {
                lst.Add(this[i]);
            }
            return lst;
        }

        /// <summary>
        /// Shallow copy: MemberwiseClone copies field values, so reference-type fields are shared
        /// with the original.
        /// </summary>
        public VendingList Clone()
        {
            return (VendingList)MemberwiseClone();
        }


        public bool Contains(Vending item)
        {
            return (IndexOf(item) != -1);
        }

        public static VendingList SelectAll(Sige3Database db)
        {
            VendingList lst = new VendingList(db);
            lst.SelectAll();
            return lst;
        }

        /// <summary>
        /// Always uses the application's shared database rather than one passed in by the caller.
        /// </summary>
        public static VendingList SelectByEstablecimento(long e)
        {
            VendingList lst = new VendingList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            lst.SelectEstablecimento(e);
            return lst;
        }

        /// <summary>
        /// Clears before filtering, so a null product leaves the list empty.
        /// </summary>
        public void SelectByProduto(QuabeLor.Business.Produtos.Produto p)
        {
            this.Clear();
            if (p == null)
                return;
            this.SelectRowByProduto(p.ProdutoID);
        }

        /// <summary>
        /// Returns the first matching index or -1; the loop ends as soon as a match is found.
        /// Unlike RefeitorioList.IndexOfID, there is no null check on items.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;
            for (int i = 0; i < Count && index == -1; i++)
            {
                if (this[i].VendingID == ID)
                    index = i;
            }
            return index;
        }


        public int IndexOf(Vending item)
        {
            if (item == null)
                return -1;
            return IndexOfID(item.VendingID);
        }
    }
}
