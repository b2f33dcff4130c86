/*
 * Holds a typed list of BTerminalTransfer rows and builds it through static factories. Each
 * factory binds a new list to a database and fills it through one base-class select: all rows, by
 * terminal with a limit of 2000, by terminal and type, by date, or user rows for a terminal's
 * access point and location. Factories that take a terminal return an empty list when the
 * terminal, or a parent they need, is null. CheckTransferidos re-reads each held row to decide
 * whether any job is still pending.
 */
using System;

using QuabeLor.Business.Utilizadores;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Biometria.enums;

namespace QuabeLor.Business.Biometria
{
    public class BTerminalTransferList : BioTerminalTransferList<BTerminalTransfer>
    {
        public BTerminalTransferList(Sige3Database db) : base(db) { }

        #region Clone
        public BTerminalTransferList Clone()
        {
            // A new list of its own; the items and the database handle are shared with this list.
            BTerminalTransferList clone = new BTerminalTransferList(this.Database);
            clone.AddRange(this);
            return clone;
        }
        #endregion //Clone

        #region Contains
        public bool Contains(BTerminalTransfer item)
        {
            return (IndexOf(item) != -1);
        }
        #endregion //Contains

        #region IndexOf
        public int IndexOf(BTerminalTransfer item)
        {
            // A null item is never found. Matching is by ID, so a different instance with the same
            // ID counts as present.
            if (item == null)
                return -1;

            return IndexOfID(item.ID);
        }
        #endregion //IndexOf

        #region SelectAll
        public static BTerminalTransferList SelectAll(Sige3Database db)
        {
            BTerminalTransferList list = new BTerminalTransferList(db);
            list.SelectAll();
            return list;
        }
        #endregion //SelectAll

        public static BTerminalTransferList GetByTerminalLast2000(BTerminal t)
        {
            BTerminalTransferList response = new BTerminalTransferList(Sige3AppBase.Database);

            if (t == null) return response;
            // The terminal ID and the number 2000 are both handed to the base select.
            response.SelectAllRowByTerminal(t.ID, 2000);
            return response;
        }

        #region CreateItem
        protected override BTerminalTransfer CreateItem(Sige3Database database)
        {
            return new BTerminalTransfer(database);
        }
        #endregion // CreateItem

        #region CheckTransferidos
        public bool CheckTransferidos()
        {
            foreach (BTerminalTransfer item in this)
            {
                // Each item is read again from the application database, not from this list's
                // Database, so this costs one query per item.
                BTerminalTransfer itemdb = BTerminalTransfer.GetByID(Sige3AppBase.Database, item.ID);
                // A row that can no longer be read counts as not transferred.
                if (itemdb == null) return false;

                // Only a row that is still NaoTransferido with df later than now blocks. For
                // example, a pending row whose df is an hour ago does not make the result false.
                if (itemdb.Transferido == BioTransferStatus.NaoTransferido && itemdb.df > DateTime.Now) return false;
            }

            // An empty list, or one where no row blocks, gives true.
            return true;
        }
        #endregion //CheckTransferidos

        public static BTerminalTransferList GetByTerminalTipo(BTerminal terminal, TransferTipos tipo)
        {
            BTerminalTransferList response = new BTerminalTransferList(Sige3AppBase.Database);
            if (terminal == null) return response;

            // The terminal's pending jobs of this type.
            response.SelectRowByNotTerminalTipo(terminal.ID, (int)tipo);
            return response;
        }

        public static BTerminalTransferList GetUtilizadoresByTerminal(BTerminal terminal)
        {
            BTerminalTransferList response = new BTerminalTransferList(Sige3AppBase.Database);
            // The select needs the access point's location ID, the access point ID and the
            // terminal ID, so any missing link gives an empty list.
            if (terminal == null || terminal.AcessoPonto == null || terminal.AcessoPonto.Local == null) return response;

            response.SelectUtilizadorByTerminal(terminal.AcessoPonto.Local.ID, terminal.AcessoPonto.ID, terminal.ID);
            return response;
        }

        public static BTerminalTransferList GetByTerminalData(BTerminal terminal, DateTime data)
        {
            BTerminalTransferList response = new BTerminalTransferList(Sige3AppBase.Database);
            if (terminal == null) return response;

            response.SelectRowByTerminalData(terminal.ID, data);
            return response;
        }
    }
}
