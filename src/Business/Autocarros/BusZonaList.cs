using System.Collections.Generic;
using System.Linq;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using QuabeLor;
using QuabeLor.Sige3.Business;

using QuabeLor.Business.Autocarros.Data;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Autocarros
{
    /// <summary>
    /// A list of zones. The extra constructor also carries the current user.
    /// </summary>
    public class BusZonaList : tblBusZonaList<BusZona>
    {
        private Utilizador _ut;
        /// <summary>
        /// Construtor
        /// </summary>
        public BusZonaList(Sige3Database db) : base(db) { }

        public BusZonaList(Sige3Database db,Utilizador ut)
            : base(db)
        {
            _ut = ut;
         
        }
        public Utilizador Utilizador
        {
            get
            {
                return _ut;
            }
        }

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
        public new BusZonaList Clone()
        {
            return (BusZonaList)this.MemberwiseClone();
        }

        /// <summary>
        /// Verifica se uma determinada BusZona esta contida na lista, com base no seu ID
        /// </summary>
        /// <param name="item">Objeto BusZona</param>
        /// <returns>Sim ou Nao</returns>
        public bool Contains(BusZona item)
        {
            // Matches by ID, not by reference.
            return (IndexOf(item) != -1);
        }

        public void SelectByPasse(BusPasse busPasse)
        {
            // A null pass leaves the list unchanged.
            if (busPasse == null)
                return;
            // Zones are matched by the pass's ProdutoID, not by its ID.
            SelectRowByPasse(busPasse.ProdutoID);
        }

        /// <summary>
        /// Obtem a localizacao de uma BusZona com um determinado ID na lista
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
        /// Obtem a localizacao de uma BusZona com um determinado ID na lista
        /// </summary>
        /// <param name="item">Objeto BusZona</param>
        /// <returns>-1 se nao existe</returns>
        public int IndexOf(BusZona item)
        {
            if (item == null)
                return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>
        /// Returns the chosen zone alone, or the chosen zone together with every zone of a lower
        /// order. For example, with orders 1, 2 and 3 and a chosen zone of order 2, the result
        /// holds orders 1 and 2.
        /// </summary>
        public BusZonaList SelectByZona(long ID, bool ZonaUnica)
        {
            BusZona ZonaSelec = new BusZona(Sige3AppBase.Database);
            // The return value of Select is ignored. An ID that is not found still adds an empty
            // zone when ZonaUnica is true.
            ZonaSelec.Select(ID);

            // Clears the list first, so earlier contents are never merged into the result.
            Clear();
            if (ZonaUnica)
            {
                Add(ZonaSelec);
                return this;
            }
            SelectAll();
            //remove zonas que nao sejam esta e tenham ordem maior ou igual a esta
            for (int i = Count - 1; i >= 0; i--)
            {
                // Other zones with the same order as the chosen one are removed too.
                if (this[i].ID != ID && this[i].Ordem >= ZonaSelec.Ordem)
                    RemoveAt(i);
            }
            return this;
        }

        /// <summary>
        /// Obtem os dados de uma lista de todas as BusZona a partir da BD.
        /// </summary>
        public static BusZonaList SelectAll(Sige3Database db)
        {
            BusZonaList allZona = new BusZonaList(db);
            allZona.SelectAll();
            return allZona;
        }

        internal static BusZonaList SelectByPasse(Sige3Database dB, BusPasse busPasse)
        {
            BusZonaList zonalist = new BusZonaList(dB);
            zonalist.SelectByPasse(busPasse);
            return zonalist;
        }

        

        internal void SelectByGrupo(BusZonaGrupo busZonaGrupo)
        {
            // A null group leaves the list unchanged.
            if (busZonaGrupo == null)
                return;
            SelectRowByGrupo(busZonaGrupo.ID);
        }

        protected override BusZona CreateItem(Sige3Database database)
        {
            return new BusZona(database);
        }

        internal static BusZonaList SelectByParagem(long p)
        {
            // Always uses the application database.
            BusZonaList List = new BusZonaList(Sige3AppBase.Database);
            List.SelectRowByParagem(p);
            return List;
        }
    }
}
