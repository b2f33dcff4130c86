/*
 * Maps a NotificacaoTipo value to the SMS or Email MioResources string, and any other value to an
 * empty string.
 */
using QuabeLor.Business.SMS;
using QuabeLor.Strings;


namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(NotificacaoTipo t)
        {
            switch (t)
            {
                case NotificacaoTipo.SMS:
                    return MioResources.SMS;
                case NotificacaoTipo.Email:
                    return MioResources.Email;
            }

            return "";
        }
    }
}
