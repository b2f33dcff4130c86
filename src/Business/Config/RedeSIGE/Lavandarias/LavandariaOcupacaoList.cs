/*
 * Loads and searches lists of machine-usage records. Lookups compare by ID with a linear scan.
 * SelectByUtilizadorID passes straight through to the base SelectByUtilizador query.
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
	public class LavandariaOcupacaoList : tblLavandariaOcupacaoList<LavandariaOcupacao>
	{
		public LavandariaOcupacaoList(Sige3Database db):base(db) { }
		protected override LavandariaOcupacao CreateItem(Sige3Database database)
		{
			return new LavandariaOcupacao(database);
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

		public LavandariaOcupacaoList Clone()
		{
			return (LavandariaOcupacaoList)this.MemberwiseClone();
		}
		
		public bool Contains(LavandariaOcupacao item)
		{
			return (this.IndexOf(item) != -1);
		}
		
		public void SelectByUtilizadorID(Int64 UtilizadorID)
		{
			// Pass-through that adds no filtering of its own.
			SelectByUtilizador(UtilizadorID);
		}



		/// <summary>
		/// Selecciona os registos da base de dados para esta lista
		/// </summary>
		/// <param name="db"></param>
		/// <returns></returns>
		public static LavandariaOcupacaoList SelectAll(Sige3Database db)
		{
			LavandariaOcupacaoList lst = new LavandariaOcupacaoList(db);
			lst.SelectAll();
			return lst;
		}
		
		
		public int IndexOfID(long ID)
		{
			int index = -1;
			// Stops at the first match and returns -1 when no item has the ID, including on an
			// empty list.
			for (int i = 0; i < this.Count && index == -1; i++)
				if (this[i].ID == ID) index = i;
			return index;
		}
		
		public int IndexOf(LavandariaOcupacao item) 
		{
			// A null item gives -1, so Contains(null) is false.
			if (item == null) return -1;
			return IndexOfID(item.ID);
		}
	}
}
