using QuabeLor.Business.Relatorios.Desenhos;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Relatorios.Businesses;

namespace QuabeLor.Business.Relatorios.Filters
{
    // Propriedade da Lista de RelatorioFiltroExtras
    public class RelatorioFiltroExtraList : QuabeLor.Data.Sige3.rptRelatorioFiltroExtraList<RelatorioFiltroExtra>, IRelatorioFiltroExtraList
    {
        [System.NonSerialized]
        private RelatorioFiltroExtraListBusiness _business;

        public RelatorioFiltroExtraList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }

        protected override RelatorioFiltroExtra CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new RelatorioFiltroExtra(database);
        }

        /// <summary>
        /// Utilizado para Linq em conversão de lista genérica
        /// </summary>
        public List<object> AsGeneric
        {
            // Builds a fresh copy on every read.
            get { return GetAsGeneric(); }
        }

        /// <summary>
        /// Utilizado para Linq em conversão de lista genérica
        /// </summary>
        /// <returns></returns>
        private List<object> GetAsGeneric()
        {
            List<object> lst = new List<object>();
            for (int i = 0; i < Count; i++)
                lst.Add(this[i]);
            return lst;
        }

        /// <summary>
        /// Cria clone de RelatorioFiltroExtraList
        /// </summary>
        /// <returns>retorna RelatorioFiltroExtraList</returns>
        public RelatorioFiltroExtraList Clone()
        {
            // Shallow copy sharing items and the business object.
            return (RelatorioFiltroExtraList)this.MemberwiseClone();
        }

        /// <summary>
        /// Procura na lista por RelatorioFiltroExtra específico pelo ID
        /// </summary>
        /// <param name="item">RelatorioFiltroExtra a ser encontrado</param>
        /// <returns>retorna true caso tenha encontrado</returns>
        public bool Contains(RelatorioFiltroExtra item)
        {
            return (IndexOf(item) != -1);
        }

        /// <summary>
        /// Retorna o index da posição da lista com o RelatorioFiltroExtra que tem o ID igual
        /// </summary>
        /// <param name="ID">ID do RelatorioFiltroExtra</param>
        /// <returns>retorna Index do RelatorioFiltroExtra</returns>
        public int IndexOfID(long ID)
        {
            int n = -1;
            // First match by ID; -1 if none.
            for (int i = 0; i < Count && n == -1; i++)
                if (this[i].ID == ID)
                    n = i;
            return n;
        }

        /// <summary>
        /// Procura na lista por RelatorioFiltroExtra específico pelo ID
        /// </summary>
        /// <returns>retorna posição do RelatorioFiltroExtra na Lista</returns>
        public int IndexOf(RelatorioFiltroExtra item)
        {
            // A null item counts as not found.
            if (item == null)
                return -1;
            return this.IndexOfID(item.ID);
        }
        
        public void SelectByRelatorio(IRelatorio r)
        {
            // A null report loads nothing and leaves the current items as they are.
            if (r == null)
                return;
            this.SelectRowByRelatorio(r.ID);
        }

        #region IBusiness Implementation

        public RelatorioFiltroExtraListBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new RelatorioFiltroExtraListBusiness(this);
            return _business;
        }
        #endregion
    }
}
