/*
 * Business wrapper for one terminal log event. New rows start not deleted, with the current time
 * and zero user and PC, and GetByID returns null for an unknown ID. Terminal and Utilizador load
 * the referenced rows on demand. CanUpdate refuses a SupremaLogID already stored for the same
 * terminal under another row, and ErrorMsg then reports it as a duplicate.
 */
using System;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// One event read from a terminal's log: who (refUtilizadorID), when, the event and T&amp;A codes
    /// and the device's own log id (SupremaLogID), which is unique per terminal.
    /// </summary>
    public class BLogAcesso : BioLogAcesso
    {
        private BTerminal _terminal;
        private Utilizador _utilizador;

        public BLogAcesso(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public enum Errors { none, SupremaLogIDDuplicado }
        public Errors Error;

        public BLogAcesso Clone()
        {
            return (BLogAcesso)MemberwiseClone();
        }

        public static BLogAcesso GetByID(Sige3Database db, long ID)
        {
            BLogAcesso item = new BLogAcesso(db);
            if (!item.Select(ID))
                return null;
            return item;
        }

        public BTerminal Terminal
        {
            get
            {
                // The ID check means that changing refTerminal makes the next read fetch the new
                // terminal instead of the stale one.
                if (_terminal != null && _terminal.ID == refTerminal) return _terminal;
                _terminal = BTerminal.GetByID(Database, refTerminal);
                return _terminal;
            }
        }

        public Utilizador Utilizador
        {
            get
            {
                if (_utilizador != null && _utilizador.ID == refUtilizadorID) return _utilizador;
                // A reference of zero or below means no user, so no lookup is made and null is
                // returned.
                _utilizador = refUtilizadorID > 0 ? Utilizador.GetByID(Database, refUtilizadorID) : null;
                return _utilizador;
            }
        }

        public override string ErrorMsg()
        {
            switch (Error)
            {
                case Errors.SupremaLogIDDuplicado: return MioResources.Duplicado;
            }
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>A device log id may be stored once per terminal.</summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            // A device id of zero or below skips the check, so such rows are never flagged as
            // duplicates.
            if (SupremaLogID > 0)
            {
                BLogAcessoList list = new BLogAcessoList(Database);
                list.SelectRowBySupremaLogID(SupremaLogID);
                // The same device id on another terminal is allowed, and p.ID != ID stops the row
                // being updated from matching itself. Example: id 42 stored for terminal 1 as row
                // 7 blocks a new row for terminal 1 but not one for terminal 2, and updating row 7
                // itself passes.
                if (list.Exists(p => p.refTerminal == refTerminal && p.ID != ID))
                    Error = Errors.SupremaLogIDDuplicado;
            }
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BLogAcessoList(Database);
        }

        public override string DisplayName
        {
            get { return Data.ToString(); }
        }
    }
}
