/*
 * Holds three overloads for OcorrenciaDecisaoTipos, OcorrenciaPreDecisao and OcorrenciaEstado.
 * Each switches to a MioResources string, but they treat unlisted values differently: the first
 * returns the Seleccionar text, the second a single space and the third an empty string.
 */
using QuabeLor.Strings;
using QuabeLor.Business.Ocorrencias;



namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(OcorrenciaDecisaoTipos odt)
        {
            switch (odt)
            {
                // Em_instrução here and OcorrenciaEstado.Em_instrucao below read the same
                // Em_instrucao resource, so both show identical text.
                case OcorrenciaDecisaoTipos.Em_instrução:
                    return MioResources.Em_instrucao;
                case OcorrenciaDecisaoTipos.Arquivado:
                    return MioResources.Arquivado;
                case OcorrenciaDecisaoTipos.Processo_disciplinar:
                    return MioResources.ProcessoDisciplinar;
                case OcorrenciaDecisaoTipos.Repreensão:
                    return MioResources.Repreensao;
            }

            return MioResources.Seleccionar;
        }


        public static string ToString(OcorrenciaPreDecisao predec)
        {
            switch (predec)
            {
                case OcorrenciaPreDecisao.Juntar:
                    return MioResources.Juntar;
                case OcorrenciaPreDecisao.Informar_diretor:
                    return MioResources.InformarDiretor;
                case OcorrenciaPreDecisao.Instruir:
                    return MioResources.Instruir;
                // This returns one space, not an empty string, so a caller testing with
                // string.IsNullOrEmpty sees a non-empty result.
                default:
                    return " ";
            }
        }

        public static string ToString(OcorrenciaEstado estado)
        {
            switch (estado)
            {
                case OcorrenciaEstado.Novo:
                    return MioResources.Novo;
                case OcorrenciaEstado.Em_espera:
                    return MioResources.EmEspera;
                case OcorrenciaEstado.Em_instrucao:
                    return MioResources.Em_instrucao;
                case OcorrenciaEstado.Fechado:
                    return MioResources.Fechado;
            }

            // Unlisted states give an empty string.
            return "";
        }

    }
}
