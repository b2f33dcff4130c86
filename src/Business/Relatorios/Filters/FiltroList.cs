using QuabeLor.Business.Relatorios.Desenhos;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Relatorios.Businesses;

namespace QuabeLor.Business.Relatorios.Filters
{
    // Propriedade da Lista de Filtros
    public class FiltroList : QuabeLor.Data.Sige3.rptFiltroList<Filtro>, IFiltroList
    {
        /// <summary>
        /// Marked non-serialized so a serialized copy of the list carries no business helper;
        /// GetBusiness rebuilds it on first use.
        /// </summary>
        [System.NonSerialized]
        private FiltroListBusiness _business;
        
        public FiltroList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }

        /// <summary>
        /// The base list calls this to build one Filtro per loaded row, on the same database as the
        /// list.
        /// </summary>
        protected override Filtro CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new Filtro(database);
        }

        /// <summary>
        /// Utilizado para Linq em conversão de lista genérica
        /// </summary>
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        /// <summary>
        /// Utilizado para Linq em conversão de lista genérica
        /// </summary>
        /// <returns></returns>
        private List<object> GetAsGeneric()
        {
            // Copies the items into a new list, so adding to or removing from the result leaves
            // this list unchanged.
            List<object> lst = new List<object>();
            for (int i = 0; i < Count; i++)
                lst.Add(this[i]);
            return lst;
        }

        /// <summary>
        /// Cria clone de FiltroList
        /// </summary>
        /// <returns>retorna FiltroList</returns>
        public FiltroList Clone()
        {
            // Shallow copy: the clone shares the same item storage and the same cached business
            // object as this list.
            return (FiltroList)this.MemberwiseClone();
        }

        /// <summary>
        /// Procura na lista por Filtro específico pelo ID
        /// </summary>
        /// <param name="item">Filtro a ser encontrado</param>
        /// <returns>retorna true caso tenha encontrado</returns>
        public bool Contains(Filtro item)
        {
            // Matches by ID, not by reference, so a separately loaded Filtro with the same ID
            // counts as present.
            return (IndexOf(item) != -1);
        }

        /// <summary>
        /// Retorna o index da posição da lista com o Filtro que tem o ID igual
        /// </summary>
        /// <param name="ID">ID do Filtro</param>
        /// <returns>retorna Index do Filtro</returns>
        public int IndexOfID(long ID)
        {
            int n = -1;
            // Stops at the first match, so with duplicate IDs the lowest index is returned; -1
            // when the list is empty or has no match.
            for (int i = 0; i < Count && n == -1; i++)
                if (this[i].ID == ID)
                    n = i;
            return n;
        }

        /// <summary>
        /// Procura na lista por Filtro específico pelo ID
        /// </summary>
        /// <returns>retorna posição do Filtro na Lista</returns>
        public int IndexOf(Filtro item)
        {
            // A null item is reported as not found rather than throwing.
            if (item == null)
                return -1;
            return this.IndexOfID(item.ID);
        }

        /// <summary>
        /// carrega a lista com todos os Filtros
        /// </summary>
        /// <returns>retorna FiltroList</returns>
        public static FiltroList SelectAll(QuabeLor.Data.Sige3.Sige3Database dB)
        {
            FiltroList lst = new FiltroList(dB);
            lst.SelectAll();
            return lst;
        }

        /// <summary>
        /// Appends the Filtro of every extra query filter linked to the report. Links whose extra
        /// query or Filtro cannot be loaded are skipped. Existing items stay and duplicates are not
        /// checked.
        /// </summary>
        internal void AddFiltroExtra(Relatorio r)
        {
            // Reads from the application-wide database, not from the database this list was built
            // with.
            RelatorioFiltroExtraList rfel = new RelatorioFiltroExtraList(Sige3AppBase.Database);
            rfel.SelectByRelatorio(r);
            foreach (RelatorioFiltroExtra rfe in rfel)
            {
                if (rfe.QueryFiltroExtra != null && rfe.QueryFiltroExtra.Filtro != null)
                    this.Add(rfe.QueryFiltroExtra.Filtro);
            }
        }

        #region IBusiness Implementation

        public FiltroListBusinessBase GetBusiness()
        {
            // Built once on first request and reused afterwards.
            if (_business == null)
                _business = new FiltroListBusiness(this);
            return _business;
        }

	#endregion

        internal void SelectByGrupo(FiltroGrupo fg)
        {
            // A null group loads nothing and leaves the list as it is.
            if (fg == null)
                return;
            SelectRowByGrupo(fg.ID);
        }

    }
}
