using System.Collections.Generic;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using QuabeLor;
using QuabeLor.Sige3.Business;

using QuabeLor.Business.Autocarros.Data;

namespace QuabeLor.Business.Autocarros
{
    /// <summary>
    /// A list of zone groups with lookups by ID and by member zone.
    /// </summary>
    public class BusZonaGrupoList : tblBusZonaGrupoList<BusZonaGrupo>, ItblBusZonaGrupoList
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public BusZonaGrupoList(Sige3Database db) : base(db) { }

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
        public new BusZonaGrupoList Clone()
        {
            // A shallow copy of the list object.
            return (BusZonaGrupoList)this.MemberwiseClone();
        }

        /// <summary>
        /// Verifica se uma determinada BusZonaGrupo esta contida na lista, com base no seu ID
        /// </summary>
        /// <param name="item">Objeto BusZonaGrupo</param>
        /// <returns>Sim ou Nao</returns>
        public bool Contains(BusZonaGrupo item)
        {
            // Matches by ID, not by reference.
            return (IndexOf(item) != -1);
        }
        /// <summary>
        /// Obtem a localizacao de uma BusZonaGrupo com um determinado ID na lista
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
        /// Obtem a localizacao de uma BusZonaGrupo com um determinado ID na lista
        /// </summary>
        /// <param name="item">Objeto BusZonaGrupo</param>
        /// <returns>-1 se nao existe</returns>
        public int IndexOf(BusZonaGrupo item)
        {
            if (item == null)
                return -1;
            return IndexOfID(item.ID);
        }

        public static BusZonaGrupoList SelectAll(Sige3Database db)
        {
            BusZonaGrupoList allZonaGrupo = new BusZonaGrupoList(db);
            allZonaGrupo.SelectAll();
            return allZonaGrupo;
        }

        public void SelectRowByZona(long id)
        {
            base.SelectRowByZona(id);
        }

        public void SelectRowByZonaProduto(long id,long produtoid)
        {
            base.SelectRowByZonaProduto(id, produtoid);
        }

        public int IndexOfZona(ItblBusZona zona)
        {
            // Each group loads its own zones on first access, so this can run one query per group.
            for (int i = 0; i < Count; i++)
            {
                // Throws if zona is null.
                if (this[i].Zonas.IndexOfID(zona.ID) != -1)
                    return i;
            }
            return -1;
        }

        protected override BusZonaGrupo CreateItem(Sige3Database database)
        {
            return new BusZonaGrupo(database);
        }

        internal static BusZonaGrupoList GetbyZona(long p)
        {
            // Always uses the application database.
            BusZonaGrupoList zonaGrupos = new BusZonaGrupoList(Sige3AppBase.Database);
            zonaGrupos.SelectRowByZona(p);
            return zonaGrupos;
        }
    }
}
