/*
 * Labels a BiometriaModoTipos value with a MioResources string. Member names say Biometria where
 * most keys say Fingerprint, for example UsaBiometriaOuCartao reads UsaFingerprintOuCartao, so
 * search for both spellings when renaming.
 */
using QuabeLor.Strings;
using QuabeLor.Business.Biometria;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(BiometriaModoTipos t)
        {
            switch (t)
            {
                case BiometriaModoTipos.UsaApenasCartao:
                    return MioResources.UsaApenasCartao;
                case BiometriaModoTipos.UsaApenasBiometria:
                    return MioResources.UsaApenasFingerprint;
                case BiometriaModoTipos.UsaBiometriaAposID:
                    return MioResources.UsaFingerprintAposID;
                case BiometriaModoTipos.UsaBiometriaOuCartao:
                    return MioResources.UsaFingerprintOuCartao;
                // UsaCartaoBiometriaOuPin reads UsaFingerprintOuPin, a key with no Cartao part,
                // unlike the member name.
                case BiometriaModoTipos.UsaCartaoBiometriaOuPin:
                    return MioResources.UsaFingerprintOuPin;
                case BiometriaModoTipos.UsaBiometriaOuPinAposID:
                    return MioResources.UsaFingerprintOuPinAposID;
                case BiometriaModoTipos.UsaRegraTerminal:
                    return MioResources.UsaRegraTerminal;
            }

            // Unlisted values give the Seleccionar placeholder.
            return MioResources.Seleccionar;
        }

    }
}
