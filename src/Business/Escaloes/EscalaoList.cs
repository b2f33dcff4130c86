/*
 * Holds bracket (escalão) records loaded from the database and offers lookups on the loaded items
 * by id, name, external id or E360 id. Identity comparisons use EscalaoID, not object references.
 * Static helpers always load a fresh list ordered by name.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Documentos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Escaloes
{
    public class EscalaoList : tblEscaloesList<dbEscalao>, IGetUpdates<dbEscalao>
    {
        public EscalaoList(Sige3Database db) : base(db)
        {
        }
        protected override dbEscalao CreateItem(Sige3Database database)
        {
            return new dbEscalao(database);
        }
        /// <summary>
        /// Builds a new object list on every read, so changes to it do not affect this list.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric()
        {
            var o = new List<Object>();
            for (int i = 0; i < Count; i++)
                o.Add(this[i]);
            return o;
        }
        public dbEscalao CreateItemInstance()
        {
            return new dbEscalao(Database);
        }
        /// <summary>
        /// Shallow copy: the new list holds the same item objects, so edits to an item show in both
        /// lists.
        /// </summary>
        public EscalaoList Clone()
        {
            var l = new EscalaoList(Database);
            for (int i = 0; i < Count; i++)
                l.Add(this[i]);
            return l;
        }
        /// <summary>
        /// Matches by EscalaoID, so a different instance with the same id counts as contained; null
        /// returns false.
        /// </summary>
        public bool Contains(dbEscalao item)
        {
            return (IndexOf(item) == -1 ? false : true);
        }

        /// <summary>
        /// Hides any base SelectAll and always loads in name order.
        /// </summary>
        public void SelectAll()
        {
            SelectRowAllOrderByNome();
        }

        public void SelectByExternalID(string ExternalID)
        {
            // Cleared first so a null or empty id leaves the list empty rather than holding
            // earlier results.
            this.Clear();
            if (string.IsNullOrEmpty(ExternalID))
                return;
            SelectRowByExternalId(ExternalID);
        }

        public void SelectByE360ID(string E360ID)
        {
            this.Clear();
            if (string.IsNullOrEmpty(E360ID))
                return;
            SelectRowByE360ID(E360ID);
        }


        /// <summary>
        /// Loads all brackets and compares names exactly (case-sensitive); with duplicate names the
        /// first in name order wins, and null/empty input returns null.
        /// </summary>
        public static dbEscalao GetByName(string Name)
        {
            if (string.IsNullOrEmpty(Name))
                return null;
            var l = new EscalaoList(Sige3AppBase.Database);
            l.SelectAll();
            for (int i = 0; i < l.Count; i++)
                if (l[i].Nome == Name)
                    return l[i];
            return null;
        }


        /// <summary>
        /// Devolve o índice do escalão na lista.
        /// Caso escalao == null ou não exista na lista devolve -1
        /// </summary>
        /// <param name="escalao"></param>
        /// <returns></returns>
        public int IndexOf(dbEscalao escalao)
        {
            if (escalao == null)
                return -1;
            return IndexOfID(escalao.EscalaoID);
        }

        /// <summary>
        /// Devolve o índice do escalão na lista.
        /// Caso não exista na lista devolve -1
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public int IndexOfID(long ID)
        {
            var idx = -1;
            // The idx == -1 condition stops the loop at the first match.
            for (int i = 0; i < Count && idx == -1; i++)
                if (this[i].EscalaoID == ID)
                    idx = i;
            return idx;
        }

        public static EscalaoList SelectAll(Sige3Database db)
        {
            EscalaoList l = new EscalaoList(db);
            l.SelectAll();
            return l;
        }
        public void GetUpdates(DateTime LastLoad)
        {
            base.GetUpdates(LastLoad);
        }

        /// <summary>
        /// Shorthand for SelectAll on the application database.
        /// </summary>
        public static EscalaoList GetAll()
        {
            return SelectAll(Sige3AppBase.Database);
        }

  
    }
}
