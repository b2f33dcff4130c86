/*
 * Holds a set of laundry machines and answers lookups by a machine number given as text. Numbers
 * are parsed with Int64.TryParse, so input that does not parse becomes 0 and matches any machine
 * numbered 0. The two number-list helpers always return exactly four strings, one per slot, and
 * fill empty or unavailable slots with zeros. GetCusto and GetListaProgramas go from a machine to
 * its programs, and GetCusto goes on to the default program's product for the price.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Config.RedeSIGE.Lavandarias 
{	
	//Lista de Objectos
	public class LavandariaMaquinaList : tblLavandariaMaquinaList<LavandariaMaquina>
	{
		public LavandariaMaquinaList(Sige3Database db):base(db) { }
		protected override LavandariaMaquina CreateItem(Sige3Database database)
		{
			return new LavandariaMaquina(database);
		}
		
		public List<object> AsGeneric
		{
			// Builds a new untyped list on each access, so adding to or removing from it leaves
			// this list unchanged.
			get	{ return GetAsGeneric(); }
		}
		private List<object> GetAsGeneric()
		{
			List<object> ret = new List<object>();
			for (int i = 0; i < this.Count; i++) ret.Add(this[i]);
			return ret;
		}

		public LavandariaMaquinaList Clone()
		{
			return (LavandariaMaquinaList)this.MemberwiseClone();
		}
		
		/// <summary>
		/// Matches by ID rather than by reference.
		/// </summary>
		public bool Contains(LavandariaMaquina item)
		{
			return (this.IndexOf(item) != -1);
		}
		
		/// <summary>
		/// Selecciona os registos da base de dados para esta lista
		/// </summary>
		/// <param name="db"></param>
		/// <returns></returns>
		public static LavandariaMaquinaList SelectAll(Sige3Database db)
		{
			LavandariaMaquinaList lst = new LavandariaMaquinaList(db);
			lst.SelectAll();
			return lst;
		}

		/// <summary>
		/// Linear scan that returns the first index whose ID matches, or -1.
		/// </summary>
		public int IndexOfID(long ID)
		{
			int index = -1;
			for (int i = 0; i < this.Count && index == -1; i++)
				if (this[i].ID == ID) index = i;
			return index;
		}

		public int IndexOf(LavandariaMaquina item)
		{
			if (item == null) return -1;
			return IndexOfID(item.ID);
		}

        /// <summary>
        /// Devolve uma lista de 4 componentes a preencher
        /// </summary>
        /// <returns></returns>
        public List<string> GetListaNumeros()
        {
            List<string> lpMaq = new List<string>();
            // Only the first four items are used. For example, numbers 3 and 12 give "03", "12",
            // "00", "00".
            for (int i = 0; i < 4; i++)
            {
                if (this.Count > i && this[i] != null)
                {
                    lpMaq.Add(this[i].Numero.ToString("00"));
                }
                else
                    lpMaq.Add("00");
            }
            return lpMaq;
        }

        /// <summary>
        /// Devolve uma lista de 4 componentes a preencher
        /// </summary>
        /// <returns></returns>
        public List<string> GetListaNumerosLivres()
        {
            List<string> lpMaq = new List<string>();
            for (int i = 0; i < 4; i++)
            {
                // Each IsOcupada call queries the database, and an occupied machine shows as "0"
                // just like an empty slot. For example, 3 free and 12 occupied give "3", "0", "0",
                // "0".
                if (this.Count > i && this[i] != null && !this[i].IsOcupada)
                {
                    lpMaq.Add(this[i].Numero.ToString());
                }
                else
                    lpMaq.Add("0");
            }
            return lpMaq;
        }

        /// <summary>
        /// Returns TotalComIVa for the default program's product of the first machine with this
        /// number that has one. Returns -1 when no such machine, program or product is found.
        /// </summary>
        public decimal GetCusto(string numero, bool isoperador, Utilizador currentUser)
        {
            long num;
            Int64.TryParse(numero, out num);
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Numero == num)
                {
                    // GetProgramaDefault picks the first program whose IsOperador equals the flag.
                    if (this[i].Programas.Count > 0 && this[i].Programas.GetProgramaDefault(isoperador) != null && this[i].Programas.GetProgramaDefault(isoperador).Produto != null)
                    {
                        // Without a user, class 0 is passed to the price lookup.
                        PrecoProduto pp = this[i].Programas.GetProgramaDefault(isoperador).Produto.GetPrecoProduto(null, currentUser, currentUser!=null?currentUser.refUtilizadorClasse:0);
                        return ((IPreco)pp).TotalComIVa;
                    }
                }
            }
            
            return -1;
        }

        public List<LavandariaPrograma> GetListaProgramas(string numero, bool isoperador)
        {
            LavandariaProgramaList lstret = new LavandariaProgramaList(Sige3AppBase.Database);
            long num;
            Int64.TryParse(numero, out num);
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Numero == num)
                {
                    if (this[i].Programas.Count > 0)
                    {
                        // Returns the programs of the first matching machine that has any,
                        // filtered by IsOperador. A matching machine with no programs is skipped.
                        return this[i].Programas.FindAll(delegate(LavandariaPrograma p) { return p.IsOperador == isoperador; });
                    }
                }
            }
            // Returns an empty list rather than null when nothing matches.
            return new List<LavandariaPrograma>();
        }


        public LavandariaMaquina GetMaquina(string numeromaquina)
        {
            long num;
            Int64.TryParse(numeromaquina, out num);
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Numero == num)
                {
                    // If numbers repeat, the first machine with the number wins; null is returned
                    // when none matches.
                    return this[i];
                }
            }
            return null;
        }
	}
}
