/*
 * Labels a DiasSemanaSemDomingo value with the same day-name resources DiasSemana uses. It has
 * cases for Segunda through Sabado only, so both overloads give the same text for a day name they
 * share.
 */
using QuabeLor.Strings;
using QuabeLor.Types.Enums2;
 
 
namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(DiasSemanaSemDomingo d)
        {
            switch (d)
            {
                
                case DiasSemanaSemDomingo.Segunda:
                    return MioResources.Segunda;
                case DiasSemanaSemDomingo.Terca:
                    return MioResources.Terca;
                case DiasSemanaSemDomingo.Quarta:
                    return MioResources.Quarta;
                case DiasSemanaSemDomingo.Quinta:
                    return MioResources.Quinta;
                case DiasSemanaSemDomingo.Sexta:
                    return MioResources.Sexta;
                case DiasSemanaSemDomingo.Sabado:
                    return MioResources.Sabado;
            }
            // Any value without a case, including a number cast to this type, ends at the
            // Seleccionar placeholder.
            return MioResources.Seleccionar;

        }

    }
}
