/*
 * Holds a collection of UtilizadorEntidade records on top of tblUtilizadorEntidadeList, and
 * CreateItem makes its items UtilizadorEntidade objects. SelectByUtilizador clears the list and
 * then loads the rows for a user's UtilizadorID. Lookups match items by ID with a linear scan.
 * GetByUser does the same load on the application-wide database.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores.Entidades {
    public class UtilizadorEntidadeList : QuabeLor.Data.Sige3.tblUtilizadorEntidadeList<UtilizadorEntidade> {

        public UtilizadorEntidadeList(Sige3Database db) : base(db) { }

        protected override UtilizadorEntidade CreateItem(Sige3Database database) {
            return new UtilizadorEntidade(database);
        }

        public UtilizadorEntidadeList Clone() {
            return (UtilizadorEntidadeList)MemberwiseClone();
        }
        public bool Contains(UtilizadorEntidade item) {
            return IndexOf(item) != -1;
        }
        /// <summary>
        /// Keys on the user's UtilizadorID, not its ID; a null user leaves the list cleared and
        /// empty.
        /// </summary>
        public void SelectByUtilizador(Utilizador utilizador) {
            this.Clear();
            if (utilizador == null) return;
            this.SelectRowByUtilizador(utilizador.UtilizadorID);
        }
        /// <summary>
        /// Returns the index of the first item with this ID, or -1; the scan stops at the first
        /// match.
        /// </summary>
        public int IndexOfID(long ID) {
            int i = -1;
            for (int t = 0; t < this.Count && i == -1; t++)
                if (this[t].ID == ID)
                    i = t;
            return i;
        }
        public int IndexOf(UtilizadorEntidade item) {
            if (item == null) return -1;
           return IndexOfID(item.ID);
        }

        /// <summary>
        /// Each read returns a new List&lt;object&gt; snapshot of the current items.
        /// </summary>
        public List<object> AsGeneric {
            get {
                return GetGenericList();
            }
        }

        private List<object> GetGenericList() {
            List<object> lst = new List<object>();
            for (int i = 0;i < this.Count;i++)
                lst.Add(this[i]);
            return lst;
        }

        /// <summary>
        /// Builds a list on Sige3AppBase.Database and loads the user's rows; a null user yields an
        /// empty list.
        /// </summary>
        public static UtilizadorEntidadeList GetByUser(QuabeLor.Business.Utilizadores.Utilizador p) {
            UtilizadorEntidadeList l = new UtilizadorEntidadeList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            l.SelectByUtilizador(p);
            return l;
        }
    }
}
