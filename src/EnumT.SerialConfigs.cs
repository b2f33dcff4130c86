/*
 * Labels a SerialConfigs value with a fixed literal for each of its two listed members.
 */
using QuabeLor.Types.Enums;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(SerialConfigs t)
        {
            switch (t)
            {
                case SerialConfigs.V2_9600kbps:
                    return "V2 (9600kbps)";
                case SerialConfigs.V3_19200kbps:
                    return "V3 (19200kbps)";
                // The default arm breaks out instead of returning, so control reaches the
                // Seleccionar return below.
                default:
                    break;
            }
            return MioResources.Seleccionar;
        }


    }
}
