/*
 * Typed list of menus; CreateItem turns each loaded row into a Menu entity on the database it is
 * given.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Menus
{
    /// <summary>
    /// Typed list of menus.
    /// </summary>
    public class MenuList : tblMenuList<Menu>
    {
        public MenuList(Sige3Database db)
            : base(db)
        {
        }

        protected override Menu CreateItem(Sige3Database database)
        {
            return new Menu(database);
        }
    }
}
