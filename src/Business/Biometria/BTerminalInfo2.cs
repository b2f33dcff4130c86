/*
 * Keeps one status row per biometric terminal, holding its online flag and send-progress fields,
 * and provides the list type that loads those rows. SetOnlineStatus and the transfer code look a
 * row up through BTerminalInfo2List.SelectByTerminal. When there is none they create a row with
 * only refTerminal set, then change fields and save with UpdateOrInsert. The terminal property
 * loads the referenced BTerminal through the shared application database and keeps it for later
 * reads.
 */
using System;

namespace QuabeLor.Business.Biometria
{
    // BTerminalInfo2 --------------------------------------------------------------
    public class BTerminalInfo2 : Data.Sige3.BioTerminalInfo2
    {
        /// <summary>
        /// Cache behind the terminal property. It stays null until a lookup returns an object, so
        /// when the lookup yields null the database is queried again on every read.
        /// </summary>
        private BTerminal _terminal;

        // Error -------------------------------------------------------
        public enum Errors
        {
            none = 0,
        }
        public Errors Error;

        // constructor -------------------------------------------------
        public BTerminalInfo2(Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        public BTerminalInfo2 Clone()
        {
            return (BTerminalInfo2)this.MemberwiseClone();
        }

        /// <summary>
        /// Pointer
        /// </summary>
        public BTerminal terminal
        {
            get
            {
                if (_terminal != null)
                    return _terminal;
                _terminal = BTerminal.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, base.refTerminal);
                return _terminal;
            }
        }


        /// <summary>
        /// Devolve um campo
        /// </summary>
        public string TerminalNome
        {
            get
            {
                // Falls back to an empty string instead of null when no terminal is resolved.
                if (terminal != null)
                    return terminal.Nome;
                else
                    return "";
            }
        }
        
        // Error With string -------------------------------------------
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
            }
            return "";
        }

        // IsValid -----------------------------------------------------
        public override bool NoError
        {
            get { return this.Error == Errors.none; }
        }
        public override bool CanUpdate()
        {
            this.Error = Errors.none;

            return this.NoError;
        }
        public override bool CanDelete()
        {
            this.Error = Errors.none;
            return this.NoError;
        }

        /// <summary>
        /// Sets a terminal's online flag and creates its status row on first use. Any exception in
        /// the lookup or the save is caught and dropped, so the caller cannot tell whether anything
        /// was stored.
        /// </summary>
        public static void SetOnlineStatus(BTerminal terminal, bool online)
        {
            try
            {
                // SelectByTerminal reads terminal.ID, so a null terminal raises inside the try and
                // ends in the catch with nothing saved.
                var info = BTerminalInfo2List.SelectByTerminal(terminal);

                if (info == null)
                {
                    info = new BTerminalInfo2(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                    // A new row only needs the terminal link here; UpdateOrInsert below chooses
                    // between insert and update.
                    info.refTerminal = terminal.ID;
                }

                info.Online = online;

                // And update/insert
                info.UpdateOrInsert();
            }
            catch (Exception)
            {
            }
        }

        // Métodos desta instancia -------------------------------------
        public override Data.IDBEntityListBase GetListInstance()
        {
            // Lets the base entity obtain a list of the matching type, bound to the same database
            // as this row.
            return new BTerminalInfo2List(Database);
		}

        // returns a nice string for debug
        public override string DisplayName
        {
            get { return ""; }
        }
    }

    // BTerminalInfo2List ----------------------------------------------------------
    public class BTerminalInfo2List : Data.Sige3.BioTerminalInfo2List<BTerminalInfo2>
    {
        public BTerminalInfo2List(Data.Sige3.Sige3Database db)
            : base(db)
        {
        }
        public BTerminalInfo2List Clone()
        {
            return (BTerminalInfo2List)this.MemberwiseClone();
        }

        public int IndexOfID(long ID)
        {
            int ret = -1;
            // Linear scan that stops at the first hit, so with duplicate IDs the lowest index
            // wins. It returns -1 for no match or an empty list.
            for (int i = 0; i < this.Count && ret == -1; i++)
                if (this[i].ID == ID)
                    ret = i;
            return ret;
        }

        /// <summary>
        /// Overrides the CreateItem method and returns an custom object
        /// </summary>
        /// <returns>A custom object</returns>
        protected override BTerminalInfo2 CreateItem(Data.Sige3.Sige3Database database)
        {
            // Factory the base list calls to build each loaded row as a BTerminalInfo2 rather than
            // the plain data class.
            return new BTerminalInfo2(database);
        }

        public static BTerminalInfo2 SelectByTerminal(BTerminal terminal)
        {
            var list = new BTerminalInfo2List(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectByrefTerminal(terminal.ID);

            // If several rows point at the same terminal, only the first one loaded is returned;
            // null means the terminal has no row yet.
            if (list.Count > 0)
                return list[0];

            return null;
        }
    }
}
