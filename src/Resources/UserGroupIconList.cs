using System.Drawing;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Resources
{
    /// <summary>
    /// The icons a user group can show, by their UtilizadorGrupoIcons number.
    /// </summary>
    public static class UserGroupIconList
    {
        /// <summary>
        /// The icon file named after the group icon (Resources/Blue1.ico for 0); with no file, the
        /// plain icon.
        /// </summary>
        public static Icon GetIcon(int icon)
        {
            return Resources.GetIcon(((UtilizadorGrupoIcons)icon).ToString()) ?? Resources.Blank;
        }
    }
}
