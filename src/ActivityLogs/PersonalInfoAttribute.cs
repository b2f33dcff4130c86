/*
 * Marks a type with a list of property names and lets callers read that list or test for the mark
 * by reflection, searching inherited attributes as well.
 */
using System;

namespace QuabeLor.ActivityLogs
{
    public class PersonalInfoAttribute : Attribute
    {
        public PersonalInfoAttribute(params string[] properties)
        {
            this.Properties = properties;
        }

        public string[] Properties { get; set; }
     
        /// <summary>
        /// Returns the names from the first matching attribute found on T or its base types; an
        /// unmarked type gives an empty array.
        /// </summary>
        public static string[] GetProperties<T>()
        {
            object[] attr = typeof(T).GetCustomAttributes(typeof(PersonalInfoAttribute), true);
            if (attr.Length > 0)
            {
                PersonalInfoAttribute pia = (attr[0] as PersonalInfoAttribute);
                return pia.Properties;
            }
            return new string[0];
        }
        public static bool Exist<T>()
        {
            object[] attr = typeof(T).GetCustomAttributes(typeof(PersonalInfoAttribute), true);
            return attr.Length > 0;
        }
        public static bool Exist(Type type)
        {
            object[] attr = type.GetCustomAttributes(typeof(PersonalInfoAttribute), true);
            return attr.Length > 0;
        }

    }
}
