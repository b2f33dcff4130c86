/*
 * List of card history entries. It offers ID-based search, a process-wide cached All, an uncached
 * SelectAll, and two builders of comma-separated card numbers. Those builders filter entries by
 * the type and state of each entry's linked card, which is loaded lazily through
 * CartaoHistorico.Cartao.
 */
using System.Collections.Generic;

using QuabeLor.Data.Sige3;
using QuabeLor.Data;

using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using CartaoEstados = QuabeLor.Types.Enums2.CartaoEstados;

namespace QuabeLor.Business.Cartoes
{
    public class CartaoHistoricoList : tblCartaoHistoricoList<CartaoHistorico>
    {
        #region / .ctor /

        /// <summary>
        /// Creates a new instance of this class
        /// </summary>
        /// <param name="db">QuabeLor.Data.Sige3.Sige3Database</param>
        public CartaoHistoricoList(Sige3Database db)
            : base(db)
        {
        }
        #endregion / .ctor /
        #region / Properties /

        /// <summary>
        /// Builds a new List&lt;object&gt; on every read by copying the item references. Adding or
        /// removing items in that copy does not change this list.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < base.Count; i++) list.Add(base[i]);
            return list;
        }
        #endregion / Properties /

        #region / Methods /

        #region Template methods /

        protected override CartaoHistorico CreateItem(Sige3Database database)
        {
            return new CartaoHistorico(database);
        }

        public CartaoHistoricoList Clone()
        {
            CartaoHistoricoList copy = new CartaoHistoricoList(this.Database);
            // Copies the item references into a new list on the same database, so the list is
            // separate but the items themselves are shared.
            for (int i = 0; i < this.Count; i++) copy.Add(this[i]);
            return copy;
        }
        #endregion Template methods /

        #region / List methods /

        #region / Contains /
        public bool Contains(CartaoHistorico item)
        {
            return IndexOf(item) != -1;
        }

        #endregion / Contains /

        #region / IndexOf /

        /// <summary>
        /// Linear scan that stops at the first match and returns -1 when nothing matches. With
        /// duplicate IDs the lowest index wins.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int result = -1;
            for (int i = 0; i < this.Count && result == -1; i++)
                if (this[i].ID == ID) result = i;

            return result;
        }

        /// <summary>
        /// Matches by ID, not by reference, so a different instance loaded for the same row is
        /// still found.
        /// </summary>
        public int IndexOf(CartaoHistorico item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }
        #endregion / IndexOf /
        #endregion / List methods /

        #region / Select methods /
        /// <summary>
        /// Static cache filled on the first read of All. Nothing here refreshes or clears it, so
        /// rows changed in the database afterwards are not seen through All.
        /// </summary>
        private static CartaoHistoricoList _all;

        public static CartaoHistoricoList All
        {
            get { return  GetAll();}
            
        }

        private static CartaoHistoricoList GetAll()
        {
            if (_all != null) return _all;

            _all = new CartaoHistoricoList(Sige3AppBase.Database);
            _all.SelectAll();
            return _all;
        }

        /// <summary>
        /// Uncached alternative: always queries the given database into a new list.
        /// </summary>
        public static CartaoHistoricoList SelectAll(Sige3Database db)
        {
            CartaoHistoricoList ls = new CartaoHistoricoList(db);
            ls.SelectAll();
            return ls;
        }

        #endregion / Select methods /
        #endregion / Methods /

        /// <summary>
        /// Joins, with commas, the card numbers of entries whose linked card exists, is Activo and
        /// is not of type Substituicao. Example: matching numbers 101 and 205 give "101,205", and
        /// no match gives "". Numbers repeated in the history appear repeatedly. Each entry's first
        /// Cartao access may query the database.
        /// </summary>
        public string GetBloqueados()
        {
            string s = "";
            for (int i = 0; i < this.Count; i++)
            {
                if ((this[i].Cartao != null) && (this[i].Cartao.TipoAsInt != ((int)CartaoTipo.eCartaoTipo.Substituicao)) && (this[i].Cartao.Estado == CartaoEstados.Activo))
                {
                    // A comma goes before every number except the first, detected by the string
                    // still being empty.
                    if (!string.IsNullOrEmpty(s))
                        s += ",";

                    s += this[i].cardnumber;
                }
            }
            return s;
        }
        /// <summary>
        /// Mirror of GetBloqueados that keeps only active cards whose type is Substituicao.
        /// </summary>
        public string GetSubstituicao()
        {
            string s = "";
            for (int i = 0; i < this.Count; i++)
            {
                if ((this[i].Cartao != null) && (this[i].Cartao.TipoAsInt == ((int)CartaoTipo.eCartaoTipo.Substituicao)) && (this[i].Cartao.Estado == CartaoEstados.Activo))
                {
                    if (!string.IsNullOrEmpty(s))
                        s += ",";

                    s += this[i].cardnumber;
                }
            }
            return s;
        }
    }
}
