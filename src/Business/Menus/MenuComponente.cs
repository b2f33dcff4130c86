/*
 * Database entity for one product of a menu. New instances start as not deleted, stamped with the
 * current time and with a zero user and workstation. Every update or delete check passes.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.Menus
{
    /// <summary>
    /// One product of a menu, with its type such as dish or soup.
    /// </summary>
    public class MenuComponente : tblMenuComponente
    {
        /// <summary>
        /// Errors has only the member none, and CanUpdate and CanDelete reset Error to it, so both
        /// checks always report success.
        /// </summary>
        public Errors Error;

        public MenuComponente(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }

        public override string ErrorMsg()
        {
            return "";
        }

        public override bool NoError
        {
            get { return (this.Error == Errors.none); }
        }

        public override bool CanUpdate()
        {
            this.Error = Errors.none;
            return NoError;
        }

        public override bool CanDelete()
        {
            this.Error = Errors.none;
            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new MenuComponenteList(Database);
        }

        /// <summary>
        /// A component offers no display text, so any list that shows it sees an empty string.
        /// </summary>
        public override string DisplayName { get { return ""; } }

        public enum Errors
        {
            none,
        }
    }
}
