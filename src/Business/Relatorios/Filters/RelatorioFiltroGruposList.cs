/*
 * Typed list of RelatorioFiltroGrupos link rows that can be searched by row ID or by linked group
 * ID, and loaded for one report.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Relatorios.Filters
{
    public class RelatorioFiltroGruposList : QuabeLor.Data.Sige3.rptRelatorioFiltroGruposList<RelatorioFiltroGrupos>
    {
        public RelatorioFiltroGruposList()
            : this(Sige3AppBase.Database)
        {
        }

        public RelatorioFiltroGruposList(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Override that makes items RelatorioFiltroGrupos instances bound to the database passed
        /// in.
        /// </summary>
        protected override RelatorioFiltroGrupos CreateItem(Sige3Database database)
        {
            return new RelatorioFiltroGrupos(database);
        }

        public RelatorioFiltroGruposList Clone()
        {
            return (RelatorioFiltroGruposList)MemberwiseClone();
        }

        /// <summary>
        /// Membership is by ID through IndexOf; null gives false.
        /// </summary>
        public bool Contains(RelatorioFiltroGrupos item)
        {
            return (IndexOf(item) != -1);
        }

        public void SelectAll()
        {
            base.SelectAll();
        }

        public int IndexOf(RelatorioFiltroGrupos item)
        {
            if (item == null)
                return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>
        /// Linear scan by the linked filter group (refFiltroGrupo); returns the first match or -1.
        /// </summary>
        public int IndexOfFiltroID(long valorID)
        {
            // For refFiltroGrupo values [2, 6, 6] and valorID 6, the scan returns 1; a value that
            // is not present leaves indice at -1.
            int indice = -1;
            for (int x = 0; x < Count && indice == -1; x++)
                if (this[x].refFiltroGrupo == valorID)
                    indice = x;
            return indice;
        }

        public void SelectByRelatorio(Relatorio FiltroRelatorio)
        {
            // A null report returns without touching the list; otherwise rows are selected by the
            // report's ID.
            if (FiltroRelatorio == null) return;
            SelectRowByRelatorio(FiltroRelatorio.ID);
        }
    }
}
