/*
 * Typed list of BusConfiguracao rows that supports lookup by ID and selection by configuration
 * name. CreateItem lets the base list build each loaded row as a BusConfiguracao on the same
 * database.
 */
using QuabeLor.Data.Sige3;
using System.Collections.Generic;


namespace QuabeLor.Business.Autocarros
{
	public class BusConfiguracaoList : tblBusConfiguracaoList<BusConfiguracao>
	{
        public BusConfiguracaoList(Sige3Database db) :base(db) {}

        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        /// <summary>
        /// Copies the items into a new List&lt;object&gt; on every read, so adding to or removing
        /// from the returned list does not change this one.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> result = new List<object>();
            for (int i = 0; i < Count; i++)
                result.Add(this[i]);
            return result;
        }

        public BusConfiguracaoList Clone()
        {
            BusConfiguracaoList clientes;
            clientes = (BusConfiguracaoList)MemberwiseClone();
            return clientes;
        }

        public bool Contains(BusConfiguracao item)
        {
            return (IndexOf(item) != -1);
        }

        public int IndexOfID(long ID)
        {
            int i = -1;
            // The loop stops at the first match. With IDs [4, 7, 7], IndexOfID(7) returns 1.
            for (int j = 0; j < Count && i == -1; j++)
                if (this[j].ID == ID) i = j;
            return i;
        }

        public int IndexOf(BusConfiguracao item)
        {
            // Matching is by ID, so a different instance with the same ID counts as found. A null
            // item gives -1.
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static BusConfiguracaoList SelectAll(Sige3Database db)
        {
            BusConfiguracaoList result = new BusConfiguracaoList(db);
            result.SelectAll();
            return result;
        }

        public static BusConfiguracao SelectByConfigName(Sige3Database db, string nome)
        {
            var result = new BusConfiguracaoList(db);
            result.SelectRowByConfigName(nome);
            // No matching row gives null. When several rows match, the first one is returned.
            if (result.Count == 0) return null;
            return result[0];
        }
        
        public void SelectByConfigName(string nome)
        {
            // Emptying the list first keeps earlier rows from mixing with the result of this
            // lookup.
            Clear();
            SelectRowByConfigName(nome);
        }

        protected override BusConfiguracao CreateItem(Sige3Database database) { return new BusConfiguracao(database); }
    }
}
