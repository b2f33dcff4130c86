// Stand-in for the reflection-cache helper library (namespace ConsoleApplication1) that the web
// service wrappers use to turn a list of objects into a DataSet (EntityWrapper.ToDataSet).
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace ConsoleApplication1
{
    /// <summary>
    /// Builds DataSets from lists by reflection, reading each type's public properties once.
    /// </summary>
    public class ReflexionCache
    {
        private static readonly ReflexionCache _instance = new ReflexionCache();
        private readonly Dictionary<Type, PropertyInfo[]> _properties = new Dictionary<Type, PropertyInfo[]>();

        public static ReflexionCache Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// One table with a column per public readable property of J (nullable types as their
        /// underlying type) and a row per item; null values become DBNull.
        /// </summary>
        public DataSet GetDataSet<J>(List<J> values)
        {
            PropertyInfo[] props = GetProperties(typeof(J));
            DataSet ds = new DataSet();
            DataTable dt = ds.Tables.Add(typeof(J).Name);
            foreach (PropertyInfo pi in props)
                dt.Columns.Add(pi.Name, Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType);
            foreach (J item in values)
            {
                object[] row = new object[props.Length];
                for (int i = 0; i < props.Length; i++)
                    row[i] = props[i].GetValue(item, null) ?? DBNull.Value;
                dt.Rows.Add(row);
            }
            return ds;
        }

        private PropertyInfo[] GetProperties(Type t)
        {
            lock (_properties)
            {
                PropertyInfo[] props;
                if (!_properties.TryGetValue(t, out props))
                {
                    List<PropertyInfo> list = new List<PropertyInfo>();
                    foreach (PropertyInfo pi in t.GetProperties())
                        if (pi.CanRead && pi.GetIndexParameters().Length == 0)
                            list.Add(pi);
                    props = list.ToArray();
                    _properties.Add(t, props);
                }
                return props;
            }
        }
    }
}
