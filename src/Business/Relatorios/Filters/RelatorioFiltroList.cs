using QuabeLor.Business.Relatorios.Desenhos;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Relatorios.Businesses;
using QuabeLor.Data;
using QuabeLor.Business.Relatorios.Querys;

namespace QuabeLor.Business.Relatorios.Filters
{
    // Propriedade da Lista de RelatorioFiltros
    public class RelatorioFiltroList : QuabeLor.Data.Sige3.rptRelatorioFiltroList<RelatorioFiltro>, IRelatorioFiltroList
    {
        [System.NonSerialized]
        private RelatorioFiltroListBusiness _business;
        
        public RelatorioFiltroList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }

        protected override RelatorioFiltro CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new RelatorioFiltro(database);
        }

        /// <summary>
        /// Utilizado para Linq em conversão de lista genérica
        /// </summary>
        public List<object> AsGeneric
        {
            // Builds a new list on every read, so repeated access costs a full copy each time.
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
        /// Cria clone de RelatorioFiltroList
        /// </summary>
        /// <returns>retorna RelatorioFiltroList</returns>
        public RelatorioFiltroList Clone()
        {
            // Shallow copy; the clone shares item storage with this list.
            return (RelatorioFiltroList)this.MemberwiseClone();
        }

        /// <summary>
        /// Procura na lista por RelatorioFiltro específico pelo ID
        /// </summary>
        /// <param name="item">RelatorioFiltro a ser encontrado</param>
        /// <returns>retorna true caso tenha encontrado</returns>
        public bool Contains(RelatorioFiltro item)
        {
            return (IndexOf(item) != -1);
        }

        /// <summary>
        /// Busca RelatorioFiltro por query
        /// </summary>
        public void SelectbyQuery(long ID)
        {
            // Replaces the list contents with the rows whose refQuery equals the ID.
            this.SelectRowByrefQuery(ID);
        }

        /// <summary>
        /// Retorna o index da posição da lista com o RelatorioFiltro que tem o ID igual
        /// </summary>
        /// <param name="ID">ID do RelatorioFiltro</param>
        /// <returns>retorna Index do RelatorioFiltro</returns>
        public int IndexOfID(long ID)
        {
            int n = -1;
            // First match wins; -1 when nothing matches.
            for (int i = 0; i < Count && n == -1; i++)
                if (this[i].ID == ID)
                    n = i;
            return n;
        }

        /// <summary>
        /// Procura na lista por RelatorioFiltro específico pelo ID
        /// </summary>
        /// <returns>retorna posição do RelatorioFiltro na Lista</returns>
        public int IndexOf(RelatorioFiltro item)
        {
            if (item == null)
                return -1;
            return this.IndexOfID(item.ID);
        }

        /// <summary>
        /// Retorna o index da posição da lista com o RelatorioFiltro que tem o ID do Filtro igual
        /// </summary>
        /// <param name="valorID">ID do Filtro</param>
        /// <returns>retorna Index do RelatorioFiltro</returns>
        public int IndexOfFiltroID(long valorID)
        {
            int n = -1;
            // Searches by the linked Filtro reference, not the row ID; returns the first row using
            // that Filtro, or -1.
            for (int i = 0; i < Count && n == -1; i++)
                if (this[i].refFiltro == valorID)
                    n = i;
            return n;
        }

        public void Remover(long QueryID, long FiltroID)
        {
            // Only flags the matching rows as deleted and keeps them in the list; nothing is saved
            // until Update is called on them.
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].refQuery == QueryID && this[i].refFiltro == FiltroID)
                    this[i].deleted = Deleteds.Deleted;
            }
        }

        /// <summary>
        /// Retorna todos os filtros de uma query
        /// </summary>
        /// <param name="dB"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        internal static FiltroList GetFiltrosByQueryID(QuabeLor.Data.Sige3.Sige3Database dB, long id)
        {
            // Order follows the loaded rows. An entry can be null when a row's Filtro no longer
            // exists, because every Filtro is added without a check.
            FiltroList fl = new FiltroList(dB);

            RelatorioFiltroList rfl = new RelatorioFiltroList(dB);
            rfl.SelectbyQuery(id);
            foreach (RelatorioFiltro rf in rfl)
            {
                fl.Add(rf.Filtro);
            }

            return fl;
        }

        /// <summary>
        /// Utilizado quando uma query é deletada, e é necessario apagar todas as lihas que a referenciam no relacionamento da fl com filtro
        /// </summary>
        /// <param name="queryid"></param>
        public static void DeleteAllByQueryID(long queryid)
        {
            // Each matching row is flagged and saved one by one, so a failure partway leaves the
            // earlier rows already marked deleted.
            RelatorioFiltroList rfl = new RelatorioFiltroList(Sige3AppBase.Database);
            rfl.SelectbyQuery(queryid);
            for (int i = 0; i < rfl.Count; i++)
            {
                rfl[i].deleted = Deleteds.Deleted;
                rfl[i].Update();
            }
        }
        #region IBusiness Implementation

        public RelatorioFiltroListBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new RelatorioFiltroListBusiness(this);
            return _business;
        }

	#endregion

    }
}
