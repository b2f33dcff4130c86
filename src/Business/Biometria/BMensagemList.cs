/*
 * List of terminal notices that creates each loaded row as a BMensagem. IndexOfID scans for the
 * first matching ID, and IndexOf returns -1 for null or otherwise delegates to IndexOfID.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Biometria
{
    public class BMensagemList : BioMensagemList<BMensagem>
    {
        public BMensagemList(Sige3Database db) : base(db)
        {
        }

        protected override BMensagem CreateItem(Sige3Database database)
        {
            return new BMensagem(database);
        }

        public int IndexOfID(long ID)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].ID == ID)
                    return i;
            return -1;
        }

        public int IndexOf(BMensagem item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }
    }
}
