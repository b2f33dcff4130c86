/*
 * List of Establecimento entities with lookups over the whole table. Every static helper loads all
 * rows and then sorts or searches in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Entidades
{
    public class EstablecimentoList : tblEstablecimentoList<Establecimento>
	{	
		public EstablecimentoList(Sige3Database db) : base(db){}
		protected override Establecimento CreateItem(Sige3Database database) 
		{ 
			return new Establecimento(database);
		}
		public static EstablecimentoList GetAll()
		{
			EstablecimentoList p = new EstablecimentoList(Sige3.Business.Sige3AppBase.Database);
			p.SelectAll();
			return p;
		}

        public void OrderByNome()
        {
            this.Sort(SortNome);
        }
        private int SortNome(Establecimento p1, Establecimento p2)
        {
            return MioCompare.String(p1.Nome, p2.Nome);
        }
        public static int GetNextNumero()
        {
            EstablecimentoList list = GetAll();
            if (list.Count == 0) return 1;

            // Sorts by Numero, highest first: numbers 1, 4 and 2 put 4 first, so the next number
            // is 5. An empty table gives 1.
            list.Sort((p, j) => -Comparer<int>.Default.Compare(p.Numero, j.Numero));

            return list[0].Numero + 1;
        }


        public static Establecimento GetByNome(string p)
        {
            EstablecimentoList list = GetAll();
            if (list.Count == 0) return null;
            // Exact, case-sensitive match on Nome. The first match wins, and null means none
            // matched.
            return list.Find(k => k.Nome == p);
        }

        public static int GetPrimeiroNumero()
        {
            EstablecimentoList list = new EstablecimentoList(Sige3AppBase.Database);
            list.SelectAll();
            // Sorts through the base list's Sort by field name, then returns the first item's
            // Numero.
            list.Sort("Numero");
            return list.FirstOrDefault().Numero;
        }
    }
}
