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
            PropertyInfo p = obj.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            return p == null ? null : p.GetValue(obj, null);
        }
    }
}
