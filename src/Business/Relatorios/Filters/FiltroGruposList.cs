/*
 * Typed list of FiltroGrupos link rows that can be searched by row ID or by linked filter ID, and
 * loaded for one group.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Relatorios.Filters
{
    public class FiltroGruposList : QuabeLor.Data.Sige3.rptFiltroGruposList<FiltroGrupos>
    {
        public FiltroGruposList()
            : this(Sige3AppBase.Database)
        {
        }

        public FiltroGruposList(Sige3Database db)
            : base(db)
        {
        }

        protected override FiltroGrupos CreateItem(Sige3Database database)
        {
            return new FiltroGrupos(database);
        }

        public FiltroGruposList Clone()
        {
            return (FiltroGruposList)MemberwiseClone();
        }

        public bool Contains(FiltroGrupos item)
        {
            return (IndexOf(item) != -1);
        }

        public void SelectAll()
        {
            base.SelectAll();
        }

        /// <summary>
        /// Looks up by the row's own ID; a null item yields -1.
        /// </summary>
        public int IndexOf(FiltroGrupos item)
        {
            if (item == null)
                return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>
        /// Linear scan by the linked filter (refFiltro); returns the first match or -1.
        /// </summary>
        public int IndexOfFiltroID(long valorID)
        {
            // For refFiltro values [3, 8, 8] and valorID 8, indice becomes 1, and the indice == -1
            // condition ends the loop.
            int indice = -1;
            for (int x = 0; x < Count && indice == -1; x++)
                if (this[x].refFiltro == valorID)
                    indice = x;
            return indice;
        }

        /// <summary>
        /// A null group returns at once and leaves the list as it was; otherwise rows are selected
        /// by the group's ID.
        /// </summary>
        public void SelectByGrupo(FiltroGrupo Filtergrupo)
        {
            if (Filtergrupo == null) return;
            SelectRowByGrupo(Filtergrupo.ID);
        }
    }
}
