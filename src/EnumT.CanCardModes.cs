/*
 * Produces the label for a CanCardModes value from MioResources. Most members read a single
 * resource, but two are built by joining two resources with one space. Unknown values fall back to
 * the Seleccionar text.
 */
using QuabeLor.Hardware;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(CanCardModes t)
        {
            switch (t)
            {
                case CanCardModes.Acessos:
                    return MioResources.Acessos;
                case CanCardModes.Refeitorio:
                    return MioResources.Refeitorio;                    
                case CanCardModes.RefeitorioAcessos:
                    return MioResources.RefeitorioAcessos;
                case CanCardModes.RelogioPonto:
                    return MioResources.RelogioPonto;
                case CanCardModes.RelogioPonto_Sala:
                    // This label is composed, not read as one key: if RelogioPonto held "A" and
                    // Sala held "B", the result would be "A B".
                    return MioResources.RelogioPonto + " " + MioResources.Sala;
                case CanCardModes.Acessos_Salas:
                    // This case uses the plural Salas resource, unlike the singular Sala above,
                    // and joins it with a single space.
                    return MioResources.Acessos + " " + MioResources.Salas;
                case CanCardModes.AcessosCiclo:
                    return MioResources.AcessosCiclo;
                case CanCardModes.RelogioPontoLocalDia:
                    return MioResources.RelogioPontoLocalDia;
                case CanCardModes.Vending:
                    return MioResources.Vending;
            }

            return MioResources.Seleccionar;
        }
    }
}
