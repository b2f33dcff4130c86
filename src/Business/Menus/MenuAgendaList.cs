/*
 * Typed list of scheduled menus; CreateItem turns each loaded row into a MenuAgenda bound to the
 * database it is given.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Menus
{
    /// <summary>
    /// Typed list of scheduled menus.
    /// </summary>
    public class MenuAgendaList : tblMenuAgendaList<MenuAgenda>
    {
        public MenuAgendaList(Sige3Database db)
            : base(db)
        {
        }

        protected override MenuAgenda CreateItem(Sige3Database database)
        {
            return new MenuAgenda(database);
        }
    }
}
