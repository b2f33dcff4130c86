using System.Collections.Generic;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using QuabeLor;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Autocarros.Data;

namespace QuabeLor.Business.Autocarros
{
    /// <summary>
    /// A list of zone-to-group links.
    /// </summary>
    public class BusZonaGrupoZonaList : tblBusZonaGrupoZonaList<BusZonaGrupoZona> 
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public BusZonaGrupoZonaList(Sige3Database db) : base(db) { }

        #region Funcoes Publicas

        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<object> GetAsGeneric()
        {
            List<object> genlist = new List<object>();
            // Copies the items into an object list, for controls that take an untyped list.
            for (int i = 0; i < Count; i++)
                genlist.Add(this[i]);
            return genlist;
        }

        /// <summary>
        /// Clona o objeto.
        /// </summary>
        /// <returns>Devolve um clone deste objeto</returns>
        public new BusZonaGrupoZonaList Clone()
        {
            // A shallow copy of the list object.
            return (BusZonaGrupoZonaList)this.MemberwiseClone();
        }

        /// <summary>
        /// Verifica se uma determinada BusZonaGrupoZona esta contida na lista, com base no seu ID
        /// </summary>
        /// <param name="item">Objeto BusZonaGrupoZona</param>
        /// <returns>Sim ou Nao</returns>
        public bool Contains(BusZonaGrupoZona item)
        {
            // Matches by ID, not by reference.
            return (IndexOf(item) != -1);
        }
        /// <summary>
        /// Obtem a localizacao de uma BusZonaGrupoZona com um determinado ID na lista
        /// </summary>
        /// <param name="ID">long</param>
        /// <returns>-1 se nao existe</returns>
        public int IndexOfID(long ID)
        {
            int index = -1;
            // Stops at the first match, so a duplicated ID returns its lowest index.
            for (int i = 0; i < Count && index == -1; i++)
                if (this[i].ID == ID)
                    index = i;
            return index;
        }
        /// <summary>
        /// Obtem a localizacao de uma BusZonaGrupoZona com um determinado ID na lista
        /// </summary>
        /// <param name="item">Objeto BusZonaGrupoZona</param>
        /// <returns>-1 se nao existe</returns>
        public int IndexOf(BusZonaGrupoZona item)
        {
            // A null item is reported as not found rather than throwing.
            if (item == null)
                return -1;
            return IndexOfID(item.ID);
        }
        #endregion

        /// <summary>
        /// Obtem os dados de uma lista de todas as BusZonaGrupoZona a partir da BD.
        /// </summary>
        public static BusZonaGrupoZonaList SelectAll(Sige3Database db)
        {
            BusZonaGrupoZonaList allZonaGrupoZona = new BusZonaGrupoZonaList(db);
            allZonaGrupoZona.SelectAll();
            return allZonaGrupoZona;
        }

        public void SelectByBusZonaGrupo(BusZonaGrupo grupo)
        {
            // A null group leaves the list unchanged and runs no query.
            if (grupo == null)
                return;
            SelectRowByZonaGrupo(grupo.ID);
        }

        public void SelectByBusZonaGrupoID(long grupoid)
        {            
            // Used by the duplicate check. The ID is not checked for 0 or negatives.
            SelectRowByZonaGrupo(grupoid);
        }

        protected override BusZonaGrupoZona CreateItem(Sige3Database database)
        {
            return new BusZonaGrupoZona(database);
        }
    }
}
