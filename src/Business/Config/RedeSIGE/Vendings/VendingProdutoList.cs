/*
 * Typed list of vending product slots. SelectByVending and SelectByProduto clear the list and then
 * filter through base queries, leaving the list empty for a null argument. The static GetByVending
 * and GetBloqueados build lists on the shared application database. Lookups scan the loaded items
 * by VendingProdutoID or by code.
 */
using System;
using System.Collections.Generic;
using Sys = System;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;


namespace QuabeLor.Business.Config.RedeSIGE.Vendings
{
    public class VendingProdutoList : tblVendingProdutoList<VendingProduto>
    {
        public VendingProdutoList(Sige3Database db)
            : base(db)
        {
            //Initializer
        }


        protected override VendingProduto CreateItem(Sige3Database database)
        {
            return new VendingProduto(database);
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

        public VendingProdutoList Clone()
        {
            return (VendingProdutoList)MemberwiseClone();
        }

        public bool Contains(VendingProduto item)
        {
            return (IndexOf(item) != -1);
        }

        /// <summary>
        /// Clears first, so a null machine leaves the list empty. Filters on vending.ID, which
        /// Vending maps to VendingID.
        /// </summary>
        public void SelectByVending(Vending vending)
        {
            Clear();
            if (vending == null)
                return;
            SelectRowByVending(vending.ID);
        }

        public void SelectByProduto(QuabeLor.Business.Produtos.Produto p)
        {
            this.Clear();
            if (p == null)
                return;
            this.SelectRowByProduto(p.ProdutoID);
        }

        public static VendingProdutoList GetByVending(Vending v)
        {
            VendingProdutoList lst = new VendingProdutoList(Sige3AppBase.Database);
            lst.SelectByVending(v);
            return lst;
        }

        /// <summary>
        /// Returns the first matching index or -1; the loop stops once index is set.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;
            for (int i = 0; i < Count && index == -1; i++)
            {
                if (this[i].VendingProdutoID == ID)
                    index = i;
            }
            return index;
        }


        public int IndexOf(VendingProduto item)
        {
            if (item == null)
                return -1;
            return IndexOfID(item.VendingProdutoID);
        }

        /// <summary>
        /// Compares each code with MioCompare.String and returns the first index for which it
        /// reports 0, or -1 when none matches.
        /// </summary>
        public int IndexOfCodigo(string codigo)
        {
            for (int i = 0; i < Count; i++)
            {
                if (QuabeLor.MioCompare.String(this[i].Codigo, codigo) == 0)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Both arguments are dereferenced for their IDs without a null check, so callers must pass
        /// both a machine and a user.
        /// </summary>
        public static VendingProdutoList GetBloqueados(Vending Vending, QuabeLor.Business.Utilizadores.Utilizador currentUser)
        {
            VendingProdutoList lst = new VendingProdutoList(Sige3AppBase.Database);
            lst.SelectBloqueadosByUserVending(currentUser.ID, Vending.ID);
            return lst;
        }
    }

}
