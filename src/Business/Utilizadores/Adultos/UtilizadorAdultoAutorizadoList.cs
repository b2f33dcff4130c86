/*
 * List of UtilizadorAdultoAutorizado rows held in tblList. It can be reloaded by Utilizador or by
 * document, and Contains and IndexOf are built on lookup by row ID.
 */
using System;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores.Adultos
{
    public class UtilizadorAdultoAutorizadoList : tblUtilizadorAdultoAutorizadoList<UtilizadorAdultoAutorizado>
    {

        public UtilizadorAdultoAutorizadoList(Sige3Database db) : base(db)
        {
        }

        protected override UtilizadorAdultoAutorizado CreateItem(Sige3Database database)
        {
            return new UtilizadorAdultoAutorizado(database);
        }


        public UtilizadorAdultoAutorizadoList Clone()
        {
            return (UtilizadorAdultoAutorizadoList)this.MemberwiseClone();
        }

        public bool Contains(UtilizadorAdultoAutorizado item)
        {
            return (IndexOf(item) != -1);
        }

        public void SelectByUtilizador(Utilizador utilizador)
        {
            // Clearing first means a null utilizador leaves the list empty instead of keeping
            // earlier rows.
            tblList.Clear();
            if (utilizador == null)
                return;
            SelectRowByUtilizador(utilizador.UtilizadorID);
        }

        public void SelectByDoc(string doc)
        {
            // The list is cleared before loading, so no rows from an earlier load are kept.
            tblList.Clear();
            SelectRowByDoc(doc);
        }

        public int IndexOfID(long ID)
        {
            int result = -1;
            // Stops at the first matching ID and returns -1 when tblList is empty or holds no
            // match.
            for (int i = 0; (i < tblList.Count) && (result == -1); i++)
                if (tblList[i].UtilizadorAdultoAutorizadoID == ID)
                    result = i;
            return result;
        }

        public int IndexOf(UtilizadorAdultoAutorizado item)
        {
            // A null item counts as absent.
            if (item == null)
                return -1;
            return IndexOfID(item.UtilizadorAdultoAutorizadoID);
        }
    }
}
