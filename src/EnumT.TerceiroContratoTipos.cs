/*
 * Labels a TerceiroContratoTipos value with the Seleccionar, Simples or Desenvolvimento resource.
 */
using QuabeLor.Business.Terceiros;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(TerceiroContratoTipos t)
        {
            switch (t)
            {
                case TerceiroContratoTipos.Seleccionar:
                    return MioResources.Seleccionar;
                case TerceiroContratoTipos.Simples:
                    return MioResources.Simples;
                case TerceiroContratoTipos.Desenvolvimento:
                    return MioResources.Desenvolvimento;
            }
            // Unlisted values get the same Seleccionar text as the Seleccionar member, so the
            // output cannot tell the two apart.
            return MioResources.Seleccionar;
        }
    }
}
