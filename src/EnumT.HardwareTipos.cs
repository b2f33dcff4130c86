/*
 * Formats a HardwareTipos value by passing its member name as text to EnumList.FormatEnumItem,
 * with no per-member cases.
 */
using QuabeLor.Hardware;
using QuabeLor.BusinessLayer.Enums;


namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(HardwareTipos t)
        {
            return EnumList.FormatEnumItem(t.ToString());
        }
    }
}
