/*
 * Converts a DocumentoTicketFiltro value to its MioResources label; Por_Liquidar reads the
 * PorLiquidar key, which has no underscore.
 */
using QuabeLor.Strings;
using QuabeLor.Business.Documentos;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(DocumentoTicketFiltro t)
        {
            switch (t)
            {
                case DocumentoTicketFiltro.Liquidados:
                    return MioResources.Liquidados;
                case DocumentoTicketFiltro.Por_Liquidar:
                    return MioResources.PorLiquidar;
                case DocumentoTicketFiltro.Todos:
                    return MioResources.Todos;
            }
            // Undefined values return an empty string, not the Seleccionar text that some other
            // overloads use.
            return "";
        }
    }
}
