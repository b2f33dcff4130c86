using System.Collections.Generic;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;

namespace QuabeLor.Business.Menus
{
    /// <summary>
    /// The canteens of a scheduled menu as a choice list, saved by MenuAgenda.SaveRefeitorios.
    /// </summary>
    public class RefeitorioMenuList : List<RefeitorioMenu>
    {
        /// <summary>
        /// Replaces the contents with one selected entry per canteen of the list.
        /// </summary>
        public void SetRefeitorio(RefeitorioList refeitorios)
        {
            Clear();
            foreach (Refeitorio r in refeitorios)
                Add(new RefeitorioMenu { ID = r.ID, Seleccionado = true });
        }
    }
}
