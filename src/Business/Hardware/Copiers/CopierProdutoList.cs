/*
 * Holds copier–product rows and adds ways to fill the list by copier or by product and to find
 * rows by ID or by size and copy type. Each Select method clears the list first, so a null
 * argument leaves it empty.
 */
using System.Collections.Generic;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Hardware.Copiers
{
	public class CopierProdutoList : tblCopierProdutoList<CopierProduto>
	{
		public CopierProdutoList(Sige3Database db) : base(db) { }
		/// <summary>
		/// Requires a non-null copier, since its Database is read before the selection runs.
		/// </summary>
		public CopierProdutoList(Copier copier) : this(copier.Database){SelectByCopier(copier);}

		protected override CopierProduto CreateItem(Sige3Database database)
		{
			return new CopierProduto(database);
		}

		#region << Gets & Sets >>

		public List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}

		private List<object> GetAsGeneric()
		{
			List<object> lista = new List<object>();
			// Copies references into an untyped list; the entities themselves are shared with this
			// list.
			for (int i = 0; i < this.Count; i++) lista.Add(this[i]);
			return lista;
		}
		#endregion

		public CopierProdutoList Clone()
		{
			return (CopierProdutoList)MemberwiseClone();
		}

		public bool Contains(CopierProduto item)
		{
			// Membership is by CopierProdutoID through IndexOfID, not by reference.
			return IndexOf(item) != -1;
		}

		public void SelectByCopier(Copier copier)
		{
			Clear();
			if (copier == null) return;
			SelectRowByCopier(copier.CopierID);
		}

		public void SelectByProduto(Business.Produtos.Produto p)
		{
			Clear();
			if (p == null) return;
			SelectRowByProdutoID(p.ProdutoID);
		}
		
        public int IndexOfID(long ID)
		{
			int index = -1;
			// The loop stops at the first match, so with duplicate IDs the lowest index wins; no
			// match gives -1.
			for (int i = 0; i < Count && index == -1; i++)
				if (this[i].CopierProdutoID == ID)
					index = i;
			return index;
		}

		public int IndexOf(CopierProduto item)
		{
			if (item == null) return -1;
			return IndexOfID(item.CopierProdutoID);
		}


		public int IndexOf(TamanhosCopia tamanho, TiposCopia tipo)
        {
            // Returns the first row whose size and copy type both match, or -1.
            for (int i = 0; i < Count; i++)
                if (this[i].Tamanho == tamanho && this[i].TipoCopia == tipo)
                    return i;
            return -1;
        }

        public static CopierProdutoList GetByCopier(Copier c)
        {
            // Uses the application-wide database rather than one passed in.
            CopierProdutoList lst = new CopierProdutoList(Sige3.Business.Sige3AppBase.Database);
            lst.SelectByCopier(c);
            return lst;
        }
        
	}
}
