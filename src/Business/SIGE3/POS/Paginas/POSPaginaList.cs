/*
 * A collection of POS pages with helpers to convert to and from an untyped List<object>, plus
 * lookups by station, by name and for all pages.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.RedeSIGE.Postos;

namespace QuabeLor.Business.SIGE3.POS.Paginas
{
	public class POSPaginaList : corPOSPaginaList<POSPagina>
	{
		public POSPaginaList(Sige3Database db) : base(db) { }
        protected override POSPagina CreateItem(Sige3Database database)
        {
            return new POSPagina(database);
        }
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }
        /// <summary>
        /// Copies the references into a new list on each call, so adding to or removing from the
        /// result does not change this list.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> l = new List<object>();

            for (int i = 0; i < this.Count; i++)
                l.Add(this[i]);

            return l;
        }
        /// <summary>
        /// Casts each element, so an element that is not a POSPagina throws InvalidCastException.
        /// </summary>
        public static POSPaginaList FromGeneric(Sige3Database database, List<object> lista)
        {
            POSPaginaList l = new POSPaginaList(database);

            for (int i = 0; i < lista.Count; i++)
                l.Add((POSPagina)lista[i]);

            return l;
        }

        /// <summary>
        /// Clears first, so a null station leaves the list empty instead of keeping earlier rows.
        /// </summary>
        public void SelectByPosto(Posto posto)
        {
            this.Clear();
            if (posto != null)
            {
                SelectRowByPosto(posto.PostoID);
            }

        }
        public static POSPaginaList SelectByPosto(Sige3Database db, Posto posto)
        {
            POSPaginaList l = new POSPaginaList(db);
            l.SelectByPosto(posto);
            return l;
        }

        /// <summary>
        /// Loads every page and matches Nome with ordinal, case-sensitive string equality,
        /// returning the first match.
        /// </summary>
        public static POSPagina GetByNome(string p)
        {
            POSPaginaList l = new POSPaginaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            l.SelectAll();
            return l.Find(j => j.Nome == p);
        }

        public static POSPaginaList GetAll(Sige3Database db)
        {
            POSPaginaList l = new POSPaginaList(db);
            l.SelectAll();
            return l;
        }
    }
}
