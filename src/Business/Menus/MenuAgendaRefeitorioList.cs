using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Menus
{
    /// <summary>
    /// Typed list of the canteen links of scheduled menus.
    /// </summary>
    public class MenuAgendaRefeitorioList : tblMenuAgendaRefeitorioList<MenuAgendaRefeitorio>
    {
        public MenuAgendaRefeitorioList(Sige3Database db)
            : base(db)
        {
        }

        protected override MenuAgendaRefeitorio CreateItem(Sige3Database database)
        {
            return new MenuAgendaRefeitorio(database);
        }
    }
}
