/*
 * Typed list of BTerminalFinger rows. CreateItem builds each loaded row, and lookups scan
 * linearly. GetByUserTerminal reads one user's rows for one terminal from the application's shared
 * database.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Biometria
{
    public class BTerminalFingerList : BioTerminalFingerList<BTerminalFinger>
    {
        public BTerminalFingerList(Sige3Database db) : base(db)
        {
        }

        protected override BTerminalFinger CreateItem(Sige3Database database)
        {
            return new BTerminalFinger(database);
        }

        public int IndexOfID(long ID)
        {
            // Linear scan that returns the first index whose ID matches, or -1.
            for (int i = 0; i < Count; i++)
                if (this[i].ID == ID)
                    return i;
            return -1;
        }

        public int IndexOf(BTerminalFinger item)
        {
            // A null item gives -1, the same as an ID that is not in the list.
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>The user's latest record for the terminal, or null.</summary>
        public static BTerminalFinger GetByUserTerminal(long utilizadorID, long terminalID)
        {
            BTerminalFingerList list = new BTerminalFingerList(Sige3AppBase.Database);
            list.SelectByUtilizadorTerminal(utilizadorID, terminalID);
            BTerminalFinger last = null;
            // The strict > keeps the earlier of rows with equal Data. For example, if the second
            // and third rows share the latest Data, the second is returned. An empty result stays
            // null.
            foreach (BTerminalFinger f in list)
                if (last == null || f.Data > last.Data)
                    last = f;
            return last;
        }
    }
}
