// Stand-in for the reflection helper of the "Core" utility library (Core.Utils) that the project
// imports: reads a public property by name.
using System.Reflection;

namespace Core.Utils
{
    public static class ReflectionUtils
    {
        /// <summary>Value of the public instance property, or null (no object, no such property).</summary>
        public static object GetPropertyValue(object obj, string propertyName)
        {
            if (obj == null || string.IsNullOrEmpty(propertyName))
                return null;
            // The nearest declaration wins: a class that hides its base's property with "new" has
            // two under one name.
            for (System.Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                PropertyInfo p = t.GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null)
                    return p.GetValue(obj, null);
            }
            return null;
        }
    }
}
