/*
 * Loads and searches lists of links between machines and programs. GetByMaquina builds the list
 * for one machine and returns an empty list, never null, when the machine is null. The other
 * lookups go by ID with a linear scan.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Config.RedeSIGE.Lavandarias 
{	
	//Lista de Objectos
	public class LavandariaProdutoList : tblLavandariaProdutoList<LavandariaProduto>
	{
		public LavandariaProdutoList(Sige3Database db):base(db) { }
		protected override LavandariaProduto CreateItem(Sige3Database database)
		{
			return new LavandariaProduto(database);
		}
		
		public List<object> AsGeneric
		{
			get	{ return GetAsGeneric(); }
		}
		private List<object> GetAsGeneric()
		{
			List<object> ret = new List<object>();
			for (int i = 0; i < this.Count; i++) ret.Add(this[i]);
			return ret;
		}

		public LavandariaProdutoList Clone()
		{
			return (LavandariaProdutoList)this.MemberwiseClone();
		}
		
		public bool Contains(LavandariaProduto item)
		{
			return (this.IndexOf(item) != -1);
		}
		
		/// <summary>
		/// Selecciona os registos da base de dados para esta lista
		/// </summary>
		/// <param name="db"></param>
		/// <returns></returns>
		public static LavandariaProdutoList SelectAll(Sige3Database db)
		{
			LavandariaProdutoList lst = new LavandariaProdutoList(db);
			lst.SelectAll();
			return lst;
		}
		
		
		public int IndexOfID(long ID)
		{
			int index = -1;
			// The first match wins; -1 means no item has the ID.
			for (int i = 0; i < this.Count && index == -1; i++)
				if (this[i].ID == ID) index = i;
			return index;
		}
		
		public int IndexOf(LavandariaProduto item) 
		{
			if (item == null) return -1;
			return IndexOfID(item.ID);
		}

        public static LavandariaProdutoList GetByMaquina(LavandariaMaquina p)
        {
            // Uses the application-wide database, not one passed by the caller.
            LavandariaProdutoList lst = new LavandariaProdutoList(Sige3AppBase.Database);
            // A null machine gives an empty list without querying.
            if (p == null) return lst;
            lst.SelectByrefLavandariaMaquina(p.ID);
            return lst;
        }
	}
}
