/*
 * Holds two overloads that label e-mail enums, one for EmailAlertaTipos and one for EmailTipos.
 * Each switches to a MioResources string and returns an empty string for any value it does not
 * list. EmailTipos.EntidadeReferencia is the only case that returns a literal.
 */
using QuabeLor.Strings;
using QuabeLor.Emails;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(EmailAlertaTipos t)
        {
            switch (t)
            {
                // Terminais_offline is shown with the Terminais_biometricos resource, so this text
                // does not follow the member name.
                case EmailAlertaTipos.Terminais_offline:
                    return MioResources.Terminais_biometricos;
                case EmailAlertaTipos.Documentos_Pendentes:
                    return MioResources.DocumentosPendentes;
                case EmailAlertaTipos.Compra_refeicao_multa:
                    return MioResources.Compra_refeicao_multa;
                case EmailAlertaTipos.RelatorioAssiduidadeIndividual:
                    return MioResources.RelatorioAssiduidadeIndividual;
            }
            return "";
        }

        public static string ToString(EmailTipos t)
        {
            switch (t)
            {
                case EmailTipos.MensagemFactura:
                    return MioResources.MensagemFactura;
                case EmailTipos.MensagemDivida:
                    return MioResources.MensagemDivida;
                case EmailTipos.MensagemPIN:
                    return MioResources.MensagemPIN;
                case EmailTipos.MensagemRefeicaoMulta:
                    return MioResources.MensagemRefeicaoMulta;
                // RelatorioAssiduidadeIndividual reads the same resource in both overloads, so
                // both enums show identical text for it.
                case EmailTipos.RelatorioAssiduidadeIndividual:
                    return MioResources.RelatorioAssiduidadeIndividual;
                case EmailTipos.EntidadeReferencia:
                    return "Entidade e Referência";
            }
            return "";
        }
    }
}
