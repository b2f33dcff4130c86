/*
 * Maps a DiasSemana day to its MioResources day-name string; each member from Domingo through
 * Sabado reads a resource of the same spelling.
 */
using QuabeLor.Strings;
using QuabeLor.Types.Enums2;

namespace QuabeLor
{
    public static partial class EnumT
    {
        /// <summary>
        /// The compiler picks this overload by the static type DiasSemana, so a
        /// DiasSemanaSemDomingo value goes to its own overload even where the member names match.
        /// </summary>
        public static string ToString(DiasSemana d)
        {
            switch (d)
            {
                case DiasSemana.Domingo:
                    return MioResources.Domingo;
                case DiasSemana.Segunda:
                    return MioResources.Segunda;
                case DiasSemana.Terca:
                    return MioResources.Terca;
                case DiasSemana.Quarta:
                    return MioResources.Quarta;
                case DiasSemana.Quinta:
                    return MioResources.Quinta;
                case DiasSemana.Sexta:
                    return MioResources.Sexta;
                case DiasSemana.Sabado:
                    return MioResources.Sabado;
            }
            // Values outside the seven listed members return the Seleccionar text.
            return MioResources.Seleccionar;

        }

    }
}
