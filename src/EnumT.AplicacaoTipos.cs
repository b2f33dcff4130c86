/*
 * Gives the display name of an AplicacaoTipos value. Most members map to a MioResources string,
 * several under a key that differs from the member name: UtilizadorConsole reads Gestor,
 * Facturador reads Facturacao, ChamadaAcompanhada reads Chamada_Acompanhada and Papercut reads
 * PaperCut. CLA returns a fixed literal.
 */
using QuabeLor.Types.Enums2;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {


        public static string ToString(AplicacaoTipos t)
        {
            switch (t)
            {
                // Seleccionar has its own case, so it is kept apart from unknown values, which end
                // at the empty string below.
                case AplicacaoTipos.Seleccionar:
                    return MioResources.Seleccionar;
                case AplicacaoTipos.Geral:
                    return MioResources.Geral;
                case AplicacaoTipos.UtilizadorConsole:
                    return MioResources.Gestor;
                case AplicacaoTipos.Porteiro:
                    return MioResources.Porteiro;
                case AplicacaoTipos.Refeitorio:
                    return MioResources.Refeitorio;
                case AplicacaoTipos.POS:
                    return MioResources.POS;
                case AplicacaoTipos.Facturador:
                    return MioResources.Facturacao;
                case AplicacaoTipos.Portal:
                    return MioResources.Portal;
                case AplicacaoTipos.AA:
                    return MioResources.Autocarros;
                case AplicacaoTipos.DataServer:
                    return MioResources.DataServer;
                case AplicacaoTipos.OndeEstas:
                    return MioResources.OndeEstas;
                case AplicacaoTipos.GestaoEspacos:
                    return MioResources.GestaoEspacos;
                case AplicacaoTipos.Web:
                    return MioResources.Web;
                case AplicacaoTipos.Ocorrencias:
                    return MioResources.Ocorrencias;
                case AplicacaoTipos.GestaoAssiduidade:
                    return MioResources.GestaoAssiduidade;
                case AplicacaoTipos.ChamadaAcompanhada:
                    return MioResources.Chamada_Acompanhada;
                case AplicacaoTipos.Papercut:
                    return MioResources.PaperCut;
                case AplicacaoTipos.Atendimento:
                    return MioResources.Atendimento;
                case AplicacaoTipos.Monitorizacao:
                    return MioResources.Monitorizacao;
                // This text is a literal in the code, not a resource, so editing MioResources
                // never changes it.
                case AplicacaoTipos.CLA:
                    return "CLA";
                // NONE is shown with the SemLicenca resource, not with a name derived from the
                // member.
                case AplicacaoTipos.NONE:
                    return MioResources.SemLicenca;
            }

            // Any value with no case returns an empty string, including a number cast to
            // AplicacaoTipos that matches no member.
            return "";
        }
    }
}
