/*
 * Holds a list of card type records and adds lookups by ID and by Tipo on top of the generated
 * list base. The two searches are linear scans that stop at the first match and return -1 when
 * nothing matches. Contains and IndexOf match by CartaoTipoID, not by reference. All loads every
 * row from the application database once and caches it in a static field, and GetByTipo searches
 * that cache. SelectAll(db) builds a fresh list on every call instead.
 */
namespace QuabeLor.Business.Cartoes
{
    using QuabeLor;
    using QuabeLor.Business;
    using QuabeLor.Copyright;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Forms;
    using QuabeLor.Sige3.Business;
    using QuabeLor.Types;
    using System;
    using System.Collections.Generic;

    public class CartaoTipoList : tblCartaoTipoList<QuabeLor.Business.Cartoes.CartaoTipo>
    {
        private static QuabeLor.Business.Cartoes.CartaoTipoList _all;

        public CartaoTipoList(Sige3Database db) : base(db)
        {
        }

        public List<object> AsGeneric
        {
            get
            {
                return this.GetAsGeneric();
            }
        }

        /// <summary>
        /// Copies the items into a new List&lt;object&gt; on every access, so changes to the result
        /// do not affect this list.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < base.Count; i++)
            {
                list.Add(base[i]);
            }
            return list;
        }

        /// <summary>
        /// Used by the base list so that each loaded row becomes a CartaoTipo and not just the
        /// plain table type.
        /// </summary>
        protected override QuabeLor.Business.Cartoes.CartaoTipo CreateItem(Sige3Database database)
        {
            return new QuabeLor.Business.Cartoes.CartaoTipo(database);
        }

        public QuabeLor.Business.Cartoes.CartaoTipoList Clone()
        {
            return (QuabeLor.Business.Cartoes.CartaoTipoList) this.MemberwiseClone();
        }

        public bool Contains(QuabeLor.Business.Cartoes.CartaoTipo item)
        {
            return (this.IndexOf(item) != -1);
        }

        public int IndexOfID(long ID)
        {
            int index = -1;
            // The index == -1 test stops the loop at the first match. For example, with Tipo
            // values [2, 5, 5], IndexOfTipo(5) returns 1.
            for (int i = 0; (i < base.Count) && (index == -1); i++)
            {
                if (base[i].CartaoTipoID == ID)
                {
                    index = i;
                }
            }
            return index;
        }

        public int IndexOf(QuabeLor.Business.Cartoes.CartaoTipo item)
        {
            // A null item is treated as not found instead of being dereferenced.
            if (item == null)
            {
                return -1;
            }
            return this.IndexOfID(item.CartaoTipoID);
        }

        public int IndexOfTipo(int tipo)
        {
            int index = -1;
            for (int i = 0; (i < base.Count) && (index == -1); i++)
            {
                if (base[i].Tipo == tipo)
                {
                    index = i;
                }
            }
            return index;
        }

        /// <summary>
        /// Returns an empty string when no record has the given Tipo, so a missing entry cannot be
        /// told apart from an empty name.
        /// </summary>
        public string GetNome(int tipo)
        {
            int index = this.IndexOfTipo(tipo);
            if (index == -1)
            {
                return "";
            }
            return base[index].Nome;
        }

        public static QuabeLor.Business.Cartoes.CartaoTipoList All
        {
            get
            {
                return GetAll();
            }
        }

        /// <summary>
        /// Loads once and never refreshes, so rows added after the first call are not seen through
        /// All or GetByTipo.
        /// </summary>
        private static QuabeLor.Business.Cartoes.CartaoTipoList GetAll()
        {
            if (_all != null)
            {
                return _all;
            }
            _all = new QuabeLor.Business.Cartoes.CartaoTipoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            _all.SelectAll();
            return _all;
        }

        public static QuabeLor.Business.Cartoes.CartaoTipo GetByTipo(int tipo)
        {
            // Returns null when the Tipo is absent; with duplicate Tipo values, the earliest
            // record in the list wins.
            int index = All.IndexOfTipo(tipo);
            if (index < 0)
            {
                return null;
            }
            return All[index];
        }

        /// <summary>
        /// Unlike All, this queries the given database on every call and does not cache the result.
        /// </summary>
        public static QuabeLor.Business.Cartoes.CartaoTipoList SelectAll(Sige3Database db)
        {
            QuabeLor.Business.Cartoes.CartaoTipoList list = new QuabeLor.Business.Cartoes.CartaoTipoList(db);
            list.SelectAll();
            return list;
        }
    }
}
