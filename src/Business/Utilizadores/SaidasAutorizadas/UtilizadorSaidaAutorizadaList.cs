/*
 * Typed list of UtilizadorSaidaAutorizada records. CreateItem makes the base list build
 * UtilizadorSaidaAutorizada items, and SelectByUtilizador loads one user's exits. CanAcessOut
 * allows a moment when any single exit allows it. Lookups and Contains match items by record ID,
 * not by object identity.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3;

namespace QuabeLor.Business.Utilizadores.SaidasAutorizadas
{
    public class UtilizadorSaidaAutorizadaList : tblUtilizadorSaidaAutorizadaList<UtilizadorSaidaAutorizada>
    {
        public UtilizadorSaidaAutorizadaList(Sige3Database db)
            : base(db)
        {
        }
        /// <summary>
        /// Called by the base list to build each item it loads.
        /// </summary>
        protected override UtilizadorSaidaAutorizada CreateItem(Sige3Database database)
        {
            return new UtilizadorSaidaAutorizada(database);
        }
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }
        List<object> GetAsGeneric()
        {
            // Copies the current items into a new List<object>; later changes to this list do not
            // show up in it.
            List<object> list = new List<object>();
            for (int i = 0; i < Count; i++)
                list.Add(this[i]);

            return list;
        }
        public UtilizadorSaidaAutorizadaList Clone()
        {
            // Shallow copy of the list object, so its reference fields, including any item storage
            // kept by the base list, are shared with the original.
            return (UtilizadorSaidaAutorizadaList)MemberwiseClone();
        }
        public bool Contains(UtilizadorSaidaAutorizada item)
        {
            // Membership is by ID, so a different object with the same ID counts as contained.
            return IndexOf(item) != -1;
        }
        public void SelectByUtilizador(Utilizador utilizador)
        {
            // Clearing comes first, so a null user leaves the list empty rather than still holding
            // an earlier user's rows.
            Clear();

            if (utilizador == null)
                return;

            SelectRowByUtilizador(utilizador.UtilizadorID);
        }
        public int IndexOfID(long ID)
        {
            int index = -1;

            // Linear scan that stops at the first match and returns -1 when no item has that ID.
            for (int i = 0; i < Count && index == -1; i++ )
                if (this[i].UtilizadorSaidaAutorizadaID == ID)
                    index = i;

            return index;
        }
        public int IndexOf(UtilizadorSaidaAutorizada item)
        {
            if (item == null)
                return -1;

            return IndexOfID(item.UtilizadorSaidaAutorizadaID);
        }

        internal bool CanAcessOut(DateTime data)
        {
            // Returns true as soon as one exit allows the moment; an empty list gives false.
            foreach (UtilizadorSaidaAutorizada saida in this)
                if (saida.CanAcessOut(data))
                    return true;

            return false;
        }
        public static UtilizadorSaidaAutorizadaList GetByUser(Utilizador p)
        {
            // Uses the application-wide Sige3AppBase.Database instead of a passed-in database.
            UtilizadorSaidaAutorizadaList ul = new UtilizadorSaidaAutorizadaList(Sige3AppBase.Database);
            ul.SelectByUtilizador(p);
            return ul;
        }
    }
}
