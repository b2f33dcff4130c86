/*
 * Marks a class with a list of property names and reads that list back through reflection,
 * searching the class and its base classes.
 */
using System;

namespace QuabeLor.Business.Biometria.ActivitySync
{
    public class BioInfoAttribute : Attribute
    {
        public BioInfoAttribute( params string [] properties)
        {
            Properties = properties;
        }

        public string [] Properties { get; set; }

        /// <summary>
        /// Returns the names from the first matching attribute found, or an empty array when T
        /// carries none, so callers can loop without a null check.
        /// </summary>
        public static string [] GetProperties<T>()
        {
            object [] attribs = typeof(T).GetCustomAttributes(typeof(BioInfoAttribute), true);
            if(attribs.Length >0)
                return (attribs[0] as BioInfoAttribute).Properties;
            return new string [0];
        }

        public static bool Exist<T>()
        {
            object [] att = typeof(T).GetCustomAttributes(typeof(BioInfoAttribute), true);
            return att.Length > 0;
        }

        public static bool Exist(Type type)
        {
            object[] att = type.GetCustomAttributes(typeof(BioInfoAttribute), true);
            return att.Length > 0;
        }

    }
}
