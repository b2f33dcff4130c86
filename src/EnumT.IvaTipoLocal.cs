/*
 * Names an IvaTipoLocal value: RAM and RAA read their own resources, and every other value,
 * defined or not, reads Continente. This overload has no placeholder text.
 */
using QuabeLor.Strings;
using QuabeLor.Business.Taxes.IVA;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(IvaTipoLocal l)
        {
            switch (l)
            {
                case IvaTipoLocal.RAM:
                    return MioResources.RegAutoMadeira;
                case IvaTipoLocal.RAA:
                    return MioResources.RegAutoAcores;
            }

            return MioResources.Continente;
        }

    }
}
