/*
 * Typed list of UtilizadorSuspensao records. CreateItem makes the base list build
 * UtilizadorSuspensao items, and the SelectByUtilizador overloads load one user's suspensions,
 * optionally only those of one type. Lookups and Contains match items by UtilizadorSuspensaoID.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Utilizadores.Suspensoes
{
    public class UtilizadorSuspensaoList : tblUtilizadorSuspensaoList<UtilizadorSuspensao>
    {
        public UtilizadorSuspensaoList(Sige3Database db)
            : base(db)
        {
        }
        protected override UtilizadorSuspensao CreateItem(Sige3Database database)
        {
            return new UtilizadorSuspensao(database);
        }
        
        public UtilizadorSuspensaoList Clone()
        {
            // Shallow copy, so its reference fields, including any item storage kept by the base
            // list, are shared with the original.
            return (UtilizadorSuspensaoList)MemberwiseClone();
        }
        public bool Contains(UtilizadorSuspensao item)
        {
            // Membership is by ID, not by object identity.
            return IndexOf(item) != -1;
        }
        public void SelectByUtilizador(Utilizador utilizador)
        {
            // Clearing comes first, so a null user yields an empty list.
            Clear();

            if (utilizador == null)
                return;

            SelectRowByUtilizador(utilizador.UtilizadorID);
        }
        public void SelectByUtilizador(Utilizador utilizador, UtilizadorSuspensaoTipos tipo)
        {
            Clear();

            if (utilizador == null)
                return;

            // The type is passed to the row query as its int value.
            SelectRowByUtilizadorTipo(utilizador.UtilizadorID, (int)tipo);
        }
        public int IndexOfID(long ID)
        {
            int index = -1;

            // Linear scan that stops at the first match and returns -1 when nothing matches.
            for (int i = 0; i < Count && index == -1; i++ )
                if (this[i].UtilizadorSuspensaoID == ID)
                    index = i;

            return index;
        }
        public int IndexOf(UtilizadorSuspensao item)
        {
            // A null item gives -1 instead of failing.
            if (item == null)
                return -1;

            return IndexOfID(item.UtilizadorSuspensaoID);
        }
        public List<object> AsGeneric
        {
            get { return GetGenericList(); }
        }
        List<object> GetGenericList()
        {
            // Snapshot of the current items as a List<object>.
            List<object> list = new List<object>();
            for (int i = 0; i < Count; i++)
                list.Add(this[i]);

            return list;
        }
        public static UtilizadorSuspensaoList GetByUser(Utilizador p)
        {
            // Uses the application-wide Sige3AppBase.Database.
            UtilizadorSuspensaoList ul = new UtilizadorSuspensaoList(Sige3AppBase.Database);
            ul.SelectByUtilizador(p);
            return ul;
        }
    }
}
