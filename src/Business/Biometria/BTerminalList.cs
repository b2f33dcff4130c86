/*
 * Collection of BTerminal records with static loaders for all terminals, the terminal of one
 * access point, the terminals of one local and the message terminals, plus ID-based search
 * helpers. Each loader builds a fresh list on a database, fills it with one base-class query and
 * returns it; GetByLocal always uses the shared application database.
 */
using System;
using QuabeLor.Business.ControloAcessos;

namespace QuabeLor.Business.Biometria
{
    // BTerminalList --------------------------------------------
    public class BTerminalList : Data.Sige3.BioTerminalList<BTerminal>
    {
        public BTerminalList(Data.Sige3.Sige3Database db)
            : base(db)
        {
        }
        public BTerminalList Clone()
        {
            return (BTerminalList)this.MemberwiseClone();
        }

        public bool Contains(BTerminal item)
        {
            return (this.IndexOf(item) != -1);
        }
        public int IndexOfID(long ID)
        {
            int ret = -1;
            // Returns the index of the first matching ID, or -1 when there is none.
            for (int i = 0; i < this.Count && ret == -1; i++)
                if (this[i].ID == ID)
                    ret = i;
            return ret;
        }
        public int IndexOf(BTerminal item)
        {
            // Null maps to -1, so Contains(null) is false. Matching is by ID, so a different
            // object with the same ID counts as contained.
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }


        public static BTerminalList SelectAll(Data.Sige3.Sige3Database db)
        {
            var list = new BTerminalList(db);
            list.SelectAll();
            return list;
        }

        public static BTerminal GetByAcessoPonto(Data.Sige3.Sige3Database db, AcessoPonto acessoPonto)
        {
            var terminalList = new BTerminalList(db);
            terminalList.SelectRowByAcessoPonto(acessoPonto.ID);
            // If the access point has several terminals, only the first loaded is returned; null
            // when it has none.
            if (terminalList.Count > 0)
                return terminalList[0];
            return null;
        }

        public static BTerminalList SelectTerminaisMensagens(Data.Sige3.Sige3Database db)
        {
            var list = new BTerminalList(db);
            // Message terminals are those whose Tipo is BioStation_1, filtered in memory by
            // SelectByTipo.
            list.SelectByTipo(BioTerminalTipos.BioStation_1);

            return list;
        }
        protected override BTerminal CreateItem(Data.Sige3.Sige3Database database)
        {
            return new BTerminal(database);
        }

        public void SelectByTipo(BioTerminalTipos bioTerminalTipos)
        {
            // Loads every terminal and then filters in memory. It walks backwards so RemoveAt
            // never shifts an item still to be checked: with types [A,B,A] and filter A, index 2
            // stays, index 1 is removed, index 0 stays.
            SelectAll();

            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].Tipo != bioTerminalTipos)
                {
                    this.RemoveAt(i);
                }
            }

        }

        internal static BTerminalList GetByLocal(long localid)
        {
            var tlist = new BTerminalList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            tlist.SelectRowByLocal(localid);
            return tlist;
        }

        internal int IndexOfTipo(int p)
        {
            // Compares the raw integer type and returns the first matching index, or -1.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].TipoAsInt == p)
                    return i;
            }
            return -1;
        }
    }
}
