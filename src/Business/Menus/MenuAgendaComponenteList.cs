using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Menus
{
    /// <summary>
    /// Typed list of the products chosen for a scheduled menu.
    /// </summary>
    public class MenuAgendaComponenteList : tblMenuAgendaComponenteList<MenuAgendaComponente>
    {
        public MenuAgendaComponenteList(Sige3Database db)
            : base(db)
        {
        }

        protected override MenuAgendaComponente CreateItem(Sige3Database database)
        {
            return new MenuAgendaComponente(database);
        }

        /// <summary>
        /// Index of the first component of the product, or -1.
        /// </summary>
        public int IndexOfProduto(long refProduto)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].refProduto == refProduto)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Writes the list back: selected components are saved (inserted when new), components
        /// no longer selected are deleted when they exist in the database.
        /// </summary>
        public void SaveAll()
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Seleccionado)
                    this[i].UpdateOrInsert();
                else if (this[i].ID != 0)
                    this[i].Delete();
            }
        }
    }
}
