using System;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Biometria
{
    public class BLogAcessoList : BioLogAcessoList<BLogAcesso>
    {
        public BLogAcessoList(Sige3Database db) : base(db)
        {
        }

        protected override BLogAcesso CreateItem(Sige3Database database)
        {
            return new BLogAcesso(database);
        }

        public int IndexOfID(long ID)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].ID == ID)
                    return i;
            return -1;
        }

        /// <summary>
        /// True when the list holds an event of this user, at this time and with this event code
        /// (used to skip events already stored).
        /// </summary>
        public bool Existe(long utilizadorID, DateTime data, int evento)
        {
            return Exists(p => p.refUtilizadorID == utilizadorID && p.Data == data && p.Evento == evento);
        }

        public static BLogAcessoList SelectByTerminalDatas(long terminalID, DateTime datai, DateTime dataf)
        {
            BLogAcessoList list = new BLogAcessoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectRowByTerminalDatas(terminalID, datai, dataf);
            return list;
        }

        /// <summary>The terminal's events of the last three hours (the duplicate cache).</summary>
        public static BLogAcessoList SelectAllLast3Hours(Sige3Database db, BTerminal terminal)
        {
            BLogAcessoList list = new BLogAcessoList(db);
            if (terminal != null)
                list.SelectRowByTerminalLast3Hours(terminal.ID);
            return list;
        }
    }
}
