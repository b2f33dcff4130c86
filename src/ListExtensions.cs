using System.Collections.Generic;

namespace QuabeLor
{
    /// <summary>
    /// List helpers the code uses without importing System.Linq. They take a List, so where
    /// System.Linq is imported too they are the better match and no call is ambiguous.
    /// </summary>
    public static class ListExtensions
    {
        /// <summary>
        /// The first item, or the type's default (null for rows) when there is none.
        /// </summary>
        public static T FirstOrDefault<T>(this List<T> source)
        {
            return source.Count > 0 ? source[0] : default(T);
        }
    }
}
