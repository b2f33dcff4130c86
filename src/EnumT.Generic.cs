using System.Reflection;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        /// <summary>
        /// The label of any value whose type has a ToString overload here (Ocorrencia calls
        /// ToString&lt;OcorrenciaEstado&gt;); a type with no overload gets the Seleccionar text, as
        /// an unlisted value does.
        /// </summary>
        public static string ToString<T>(T value)
        {
            MethodInfo m = typeof(EnumT).GetMethod("ToString",
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static,
                null, new[] { typeof(T) }, null);
            if (m == null || m.IsGenericMethodDefinition) return MioResources.Seleccionar;
            return (string)m.Invoke(null, new object[] { value });
        }
    }
}
