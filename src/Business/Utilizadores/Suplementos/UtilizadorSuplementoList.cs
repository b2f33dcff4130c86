/*
 * Typed list of supplements. Selections filter by user and the current Sige3AppBase.AnoLectivoID,
 * and they clear the list first so a null user yields an empty list. Contains, IndexOf and
 * IndexOfID match by ID only, and AsGeneric copies the items into a plain object list.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Utilizadores.Suplementos
{
    public class UtilizadorSuplementoList : tblUtilizadorSuplementoList<UtilizadorSuplemento>
    {

        public UtilizadorSuplementoList(Sige3Database db) : base(db)
        {
        }

        protected override UtilizadorSuplemento CreateItem(Sige3Database database)
        {
            return new UtilizadorSuplemento(database);
        }


        /// <summary>
        /// Shallow copy: reference-type fields are shared with the original rather than duplicated.
        /// </summary>
        public UtilizadorSuplementoList Clone()
        {
            return (UtilizadorSuplementoList)this.MemberwiseClone();
        }

        /// <summary>
        /// Matches by ID, so a different instance with the same ID counts as contained.
        /// </summary>
        public bool Contains(UtilizadorSuplemento item)
        {
            return (IndexOf(item) != -1);
        }

        public void SelectByUtilizador(Utilizador utilizador)
        {
            tblList.Clear();
            if (utilizador == null)
                return;
            SelectRowByUtilizador(utilizador.UtilizadorID, Sige3AppBase.AnoLectivoID);
        }

        /// <summary>
        /// Passes the date and the current AnoLectivoID to the row selection.
        /// </summary>
        public void SelectByUtilizadorValid(Utilizador utilizador, DateTime data)
        {
            tblList.Clear();
            if (utilizador == null)
                return;
            SelectRowByUtilizadorValid(utilizador.UtilizadorID, data, Sige3AppBase.AnoLectivoID);
        }

        public int IndexOfID(long ID)
        {
            int result = -1;
            // The loop stops at the first matching ID and returns -1 when nothing matches.
            for (int i = 0; (i < tblList.Count) && (result == -1); i++)
                if (tblList[i].ID == ID)
                    result = i;
            return result;
        }

        public int IndexOf(UtilizadorSuplemento item)
        {
            // A null item gives -1 instead of throwing.
            if (item == null)
                return -1;
            return IndexOfID(item.ID);
        }

        public List<object> AsGeneric
        {
            get
            {
                return GetGenericList();
            }
        }

        /// <summary>
        /// Builds a new list on each read of AsGeneric. The items themselves are shared with this
        /// list.
        /// </summary>
        private List<object> GetGenericList()
        {
            List<object> r = new List<object>();
            for (int i = 0; i < Count; i++)
                r.Add(this[i]);
            return r;
        }

        /// <summary>
        /// Selection goes through SelectByUtilizador on Sige3AppBase.Database, so a null user gives
        /// an empty list.
        /// </summary>
        public static UtilizadorSuplementoList GetByUser(QuabeLor.Business.Utilizadores.Utilizador p)
        {
            UtilizadorSuplementoList result = new UtilizadorSuplementoList(Sige3AppBase.Database);
            result.SelectByUtilizador(p);
            return result;
        }
    }
}
