/*
 * Wraps a data-layer record that links a terminal to a counter, adding error reporting, list
 * creation, loading by id and a static routine that resets the counter for one terminal. Grava
 * asks TerminaisComList for the row of a terminal type and id, then writes the id into the
 * matching reference field, sets Contador to zero and saves with UpdateOrInsert.
 */
using System;

namespace QuabeLor.Business.Acessos
{

    public class TerminaisCom : QuabeLor.Data.Sige3.regTerminaisCom
    {

        /// <summary>
        /// Holds the result of the latest CanUpdate or CanDelete check, which NoError and
        /// ErrorMsg() read.
        /// </summary>
        private Errors Error = Errors.none;

        public TerminaisCom(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
        {
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// The enum has only none, so every value reaches default and the method returns an empty
        /// string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {

            switch (error)
            {
                default:
                    break;
            }

            return "";
        }

        public override bool NoError { get { return Error == Errors.none; } }

        /// <summary>
        /// Error is cleared first so NoError shows only this call; with no checks, it returns true.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        /// <summary>
        /// The base class calls this to get a list that uses this record's database.
        /// </summary>
        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new TerminaisComList(this.Database);
        }

        public enum Errors : int
        {
            none = 0,
        }

        public override String DisplayName { get { return ""; } }

        /// <summary>
        /// Builds a record on the shared application database and loads the row with this id by
        /// Select.
        /// </summary>
        public static TerminaisCom GetByID(long id)
        {
            TerminaisCom b = new TerminaisCom(QuabeLor.Sige3.Business.Sige3AppBase.Database);

            b.Select(id);

            return b;
        }

        /// <summary>
        /// Example: Grava(5, TerminalTipos.Can) loads the row whose refCAN is 5, or a new record
        /// with refCAN set to 5, then saves it with Contador 0.
        /// </summary>
        internal static void Grava(long id, TerminalTipos terminalTipos)
        {
            TerminaisCom b;
            switch (terminalTipos)
            {
                case TerminalTipos.Ethernet:
                    b = TerminaisComList.GetByEthernet(id);
                    // The id must be written here because the lookup may return a new record,
                    // which would otherwise be saved without a link.
                    b.refEthernet = id;
                    break;
                case TerminalTipos.MXreader:
                    b = TerminaisComList.GetByMxreader(id);
                    b.refMXreader = id;
                    break;
                case TerminalTipos.Can:
                    b = TerminaisComList.GetByCan(id);
                    b.refCAN = id;
                    break;
                case TerminalTipos.Suprema:
                    b = TerminaisComList.GetBySuprema(id);
                    b.refBioTerminal = id;
                    break;
                default:
                    // Any other type gets a new record with no reference field set.
                    b = new TerminaisCom(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                    break;
            }
            b.Contador = 0;
            b.UpdateOrInsert();
        }
    }
}
