/*
 * Holds access profiles loaded from the database and finds or removes them by ID rather than by
 * reference. Static helpers load the profiles changed after a date, or pick the lowest ID as the
 * default. CheckTerminal prunes the list in place, keeping only profiles that have a user-terminal
 * access link to the given terminal.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Biometria
{
    public class BPerfilAcessoList : BioPerfilAcessoList<BPerfilAcesso>
    {
        public BPerfilAcessoList(Sige3Database db) : base(db)
        {
        }

        protected override BPerfilAcesso CreateItem(Sige3Database database)
        {
            return new BPerfilAcesso(database);
        }

        public int IndexOfID(long ID)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].ID == ID)
                    return i;
            return -1;
        }

        public int IndexOf(BPerfilAcesso item)
        {
            // A null item yields -1, so Remove returns false for null.
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>Profiles changed after data.</summary>
        public static BPerfilAcessoList SelectByDate(Sige3Database db, DateTime data)
        {
            BPerfilAcessoList list = new BPerfilAcessoList(db);
            list.GetUpdates(data);
            return list;
        }

        /// <summary>ID of the default profile (the first one), or 0 when there is none.</summary>
        public static long GetDefault()
        {
            BPerfilAcessoList list = new BPerfilAcessoList(Sige3AppBase.Database);
            list.SelectAll();
            long id = 0;
            // The lowest ID wins: with IDs 7, 3 and 5, id goes to 7, then 3, and stays 3. An empty
            // table leaves 0.
            foreach (BPerfilAcesso p in list)
                if (id == 0 || p.ID < id)
                    id = p.ID;
            return id;
        }

        /// <summary>Removes the profile with the same ID (the item may come from another list).</summary>
        public new bool Remove(BPerfilAcesso item)
        {
            // Matching is by ID, so an item loaded by another list still removes this list's copy
            // with the same ID. Only the first match is removed.
            int index = IndexOf(item);
            if (index == -1) return false;
            RemoveAt(index);
            return true;
        }

        public void RemoveGrupo(long grupoID)
        {
            RemoveAll(p => p.refGrupoAcesso == grupoID);
        }

        /// <summary>Keeps only the profiles that give some user access on the terminal.</summary>
        public void CheckTerminal(long terminalID)
        {
            // Walks backwards so RemoveAt does not shift items not yet checked. Each profile runs
            // its own query.
            for (int i = Count - 1; i >= 0; i--)
            {
                BUtilizadorAcessoTerminalList ual = new BUtilizadorAcessoTerminalList(Database);
                ual.SelectRowAllByPerfilID(this[i].PerfilAcessoID);
                if (ual.IndexOfTerminal(terminalID) == -1)
                    RemoveAt(i);
            }
        }
    }
}
