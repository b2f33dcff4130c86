/*
 * Labels a CopierTypes value: only MXSRabbit has a case, which returns its name as a literal, and
 * every other value gives the Seleccionar resource.
 */
using QuabeLor.Hardware;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(CopierTypes t)
        {
             
            switch (t)
            {
                case CopierTypes.MXSRabbit:
                    return "MXSRabbit";
      
            }

            return MioResources.Seleccionar;
        }
    }
}
