using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.Menus
{
    /// <summary>
    /// Links a scheduled menu to one canteen it is served in, when the menu is not for all
    /// canteens.
    /// </summary>
    public class MenuAgendaRefeitorio : tblMenuAgendaRefeitorio
    {
        public Errors Error;

        public MenuAgendaRefeitorio(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }

        /// <summary>
        /// Inserts the link of the agenda to the canteen.
        /// </summary>
        public static long AddByAgenda(MenuAgenda agenda, long refeitorioID)
        {
            MenuAgendaRefeitorio mar = new MenuAgendaRefeitorio(agenda.Database);
            mar.refMenuAgenda = agenda.ID;
            mar.refRefeitorio = refeitorioID;
            return mar.Insert();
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
            return new MenuAgendaRefeitorioList(Database);
        }

        public override string DisplayName { get { return ""; } }

        public enum Errors
        {
            none,
        }
    }
}
