/*
 * Typed list of CartaoTemp records with ID-based lookups, a process-wide cached list of every row,
 * and a query for one user's record.
 */
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using System;
using System.Collections.Generic;

namespace QuabeLor.Business.Cartoes
{
    public class CartaoTempList : tblCartaoTempList<CartaoTemp>
    {
        public CartaoTempList(Sige3Database db) : base(db) { }
        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric()
        {
            List<object> tmp = new List<object>();
            for (int k = 0; k < this.Count; k++)
                tmp.Add(this[k]);
            return tmp;
        }

        protected override CartaoTemp CreateItem(Sige3Database database)
        {
            return new CartaoTemp(database);
        }
        public CartaoTempList Clone()
        {
            // MemberwiseClone copies the list object's own fields, so any reference-type fields
            // are copied as references, not duplicated.
            return (CartaoTempList)this.MemberwiseClone();
        }
        public bool Contains(CartaoTemp item)
        {
            return (IndexOf(item) != -1);
        }
        public int IndexOfID(Int64 ID)
        {
            int pos = -1;
            for (int i = 0; i < this.Count && pos == -1; i++)
                if (this[i].ID == ID)
                    pos = i;
            return pos;
        }
        public int IndexOf(CartaoTemp item)
        {
            if (item == null)
                return -1;
            return this.IndexOfID(item.ID);
        }

        /// <summary>
        /// Static cache for All: the first read runs SelectAll on the application-wide database,
        /// and every later read returns that same instance, so rows changed afterwards are not
        /// reloaded through it.
        /// </summary>
        static CartaoTempList _all;
        public static CartaoTempList All { get { return GetAll(); } }
        private static CartaoTempList GetAll()
        {
            if (_all != null)
                return _all;
            _all = new CartaoTempList((Sige3AppBase.Database));
            _all.SelectAll();
            return _all;
        }
        /// <summary>
        /// A null user or no matching row gives null; when several rows match, the first one loaded
        /// is returned.
        /// </summary>
        public static CartaoTemp GetByUtilizador(Utilizador ut)
        {
            if (ut == null)
                return null;
            CartaoTempList list = new CartaoTempList(Sige3AppBase.Database);
            list.SelectRowByUtilizador(ut.UtilizadorID);
            if (list.Count == 0)
                return null;
            return list[0];
        }
    }
}
