using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Menus
{
    /// <summary>
    /// Typed list of the products of a menu.
    /// </summary>
    public class MenuComponenteList : tblMenuComponenteList<MenuComponente>
    {
        public MenuComponenteList(Sige3Database db)
            : base(db)
        {
        }

        protected override MenuComponente CreateItem(Sige3Database database)
        {
            return new MenuComponente(database);
        }
    }
}
