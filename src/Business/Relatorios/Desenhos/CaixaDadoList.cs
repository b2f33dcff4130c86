using System.Collections.Generic;
using QuabeLor.Business.Relatorios.Enums;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Relatorios.Businesses;

namespace QuabeLor.Business.Relatorios.Desenhos
{
    // Propriedade da Lista de Caixas de Dados em Areas de design
    public class CaixaDadoList : QuabeLor.Data.Sige3.rptDesignCaixaDadosList<CaixaDado>, ICaixaDadoList
    {
        [System.NonSerialized]
        private CaixaDadoListBusiness _business;

        public CaixaDadoList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }
        /// <summary>
        /// Utilizado para Linq em conversão de lista genérica
        /// </summary>
        public List<object> AsGeneric
        {
            // A new copy is made on each read.
            get { return GetAsGeneric(); }
        }
        /// <summary>
        /// Utilizado para Linq em conversão de lista genérica
        /// </summary>
        /// <returns>retorna Lista genérica</returns>
        private List<object> GetAsGeneric()
        {
            List<object> lst = new List<object>();
            for (int i = 0; i < Count; i++)
                lst.Add(this[i]);
            return lst;
        }

        /// <summary>
        /// Cria CaixaDado
        /// </summary>
        /// <param name="database"></param>
        /// <returns>retorna CaixaDado</returns>
        protected override CaixaDado CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            // The base list calls this once per loaded row.
            return new CaixaDado(database);
        }

        /// <summary>
        /// Cria clone de CaixaDadoList
        /// </summary>
        /// <returns>retorna CaixaDadoList</returns>
        public CaixaDadoList Clone()
        {
            // Shallow copy; items are shared with this list.
            return (CaixaDadoList)this.MemberwiseClone();
        }
        /// <summary>
        /// Procura na lista por CaixaDado específico pelo ID
        /// </summary>
        /// <param name="item">CaixaDado a ser encontrado</param>
        /// <returns>retorna true caso tenha encontrado</returns>
        public bool Contains(CaixaDado item)
        {
            return (IndexOf(item) != -1);
        }
        /// <summary>
        /// Retorna o index da posição da lista com o CaixaDado que tem o ID igual
        /// </summary>
        /// <param name="ID">ID do CaixaDado</param>
        /// <returns>retorna Index do CaixaDado</returns>
        public int IndexOfID(long ID)
        {
            int n = -1;
            // First match by ID; -1 when absent or the list is empty.
            for (int i = 0; i < Count && n == -1; i++)
                if (this[i].ID == ID)
                    n = i;
            return n;
        }
        /// <summary>
        /// Procura na lista por CaixaDado específico pelo ID
        /// </summary>
        /// <returns>retorna posição do CaixaDado na Lista</returns>
        public int IndexOf(CaixaDado item)
        {
            // A null item is treated as not found.
            if (item == null)
                return -1;
            return this.IndexOfID(item.ID);
        }

        /// <summary>
        /// Seleciona os itens de referência de uma lista de desenhos
        /// </summary>
        /// <param name="idl">Lista de desenhos</param>
        public void SelectByDesenhoList(IDesenhoList idl)
        {
            // A list that is not a DesenhoList yields null from this cast.
            DesenhoList desenhoList = idl as DesenhoList;
            // An empty drawing list returns early, so the items already in this list stay.
            if (desenhoList.Count == 0)
                return;

            // Loads all boxes, then removes those with no Caixadados drawing pointing at them.
            // Iterating from the end keeps the indexes valid while removing.
            base.SelectAll();
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (desenhoList.IndexOfIDTipo(this[i].ID, DesenhoTipos.Caixadados) == -1)
                    this.RemoveAt(i);
            }
        }

        #region CaixaDadoListBusiness Implementation
        public CaixaDadoListBusinessBase GetBusiness()
        {
            // Created once and reused.
            if (_business == null)
                _business = new CaixaDadoListBusiness(this);
            return _business;
        }

        #endregion
    }
}
