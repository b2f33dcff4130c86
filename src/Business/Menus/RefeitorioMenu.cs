namespace QuabeLor.Business.Menus
{
    /// <summary>
    /// A canteen offered for a scheduled menu, and whether the menu is served there.
    /// </summary>
    public class RefeitorioMenu
    {
        /// <summary>
        /// ID of the canteen.
        /// </summary>
        public long ID { get; set; }

        public bool Seleccionado { get; set; }
    }
}
