/*
 * Copies a wrapper's property values onto a stored entity through reflection and saves it, and
 * also turns lists of objects into a DataSet. The two saving ObjectCopy methods first snapshot
 * every readable, writable property without CopyIgnore. They then swap the wrapper's Entity for
 * the stored one and write the snapshot back, so the incoming values land on the stored record; ID
 * and Entity are not written back. TypeReader keeps one ObjectReader per type, and ObjectReader
 * caches that type's properties and reads an instance's values in the same order, which ToDataSet
 * uses for both columns and rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Diagnostics;
using System.Reflection;

using QuabeLor.WebServices.DataClasses;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Forms;
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Applications;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Entidades;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Types.Enums2;
using QuabeLor.Types.Enums;

namespace SIGE3WebService
{
    public static class ObjectCopy
    {
        /// <summary>
        /// Looks up the stored entity with getter(ExternalID). With none found, the wrapper keeps
        /// its own Entity and is inserted; otherwise it is updated. Example: incoming Nome "A" and
        /// getter returns a record with ID 7, so after the swap Nome becomes "A" on that record, ID
        /// stays 7 and InsertOrUpdate(false) runs. An empty ExternalID throws before any lookup.
        /// </summary>
        public static QuabeLor.Result<long> Copy<T>(T obj, System.Func<string, IDBEntityBase> getter) where T: IExternalEntity, IEntityWrapper, IUpdatableEntity  {
                    
            if (String.IsNullOrEmpty(obj.ExternalID)) throw new Exception(MioResources.TemPreencherCampo + "externalID");
            IDBEntityBase _item = getter(obj.ExternalID);
            List<object> objValues = new List<object>();
            PropertyInfo[] pis = typeof(T).GetProperties();
            //Guarda os valores do objeto
            foreach (PropertyInfo pi in pis)
            {
                // Values must be read now, before the Entity swap below, because wrapper
                // properties read through Entity and would then return the stored record's values.
                // Skipped properties get a null placeholder so indexes keep matching pis.
                if (!Attribute.IsDefined(pi, typeof(CopyIgnore)) && pi.CanWrite && pi.CanRead)
                    objValues.Add(pi.GetValue(obj, null));
                else objValues.Add(null);
            }
            Boolean novo = false;
            if (_item == null)
            {
                novo = true;
            }
            else { obj.Entity = _item; }

            for (int i = 0; i < pis.Length; i++)
            {
                if (!Attribute.IsDefined(pis[i], typeof(CopyIgnore)) && pis[i].CanWrite && pis[i].CanRead && pis[i].Name != "Entity") //nao pode ser a propriedade Entity.
                {
                    // ID is left alone so the stored record keeps its key.
                    if (pis[i].Name != "ID")
                        pis[i].SetValue(obj, objValues[i], null);
                }
            }
            MioApplicationBase.Log(novo.ToString(), EventLogEntryType.Error);
            // novo tells InsertOrUpdate whether to insert (no stored record found) or update.
            return obj.InsertOrUpdate(novo);
        }

        /// <summary>
        /// Same steps as Copy, but the stored entity is passed in directly; a null item means
        /// insert.
        /// </summary>
        public static QuabeLor.Result<long> CopyObject<T>(T obj, QuabeLor.Data.IDBEntityBase item) where T : IExternalEntity, IEntityWrapper, IUpdatableEntity
        {
                    
            if (String.IsNullOrEmpty(obj.ExternalID)) throw new Exception(MioResources.TemPreencherCampo + "externalID");
            List<object> objValues = new List<object>();
            PropertyInfo[] pis = typeof (T).GetProperties();
            //Guarda os valores do objeto
            foreach (PropertyInfo pi in pis)
            {
                if (!Attribute.IsDefined(pi, typeof(CopyIgnore)) && pi.CanWrite && pi.CanRead)
                    objValues.Add(pi.GetValue(obj, null));
                else objValues.Add(null);
            }
            Boolean novo = false;
            if (item == null)
            {
                novo = true;
            }
            else { obj.Entity = item; }

            for (int i = 0; i < pis.Length; i++)
            {
                if (!Attribute.IsDefined(pis[i], typeof(CopyIgnore)) && pis[i].CanWrite && pis[i].CanRead && pis[i].Name != "Entity") //nao pode ser a propriedade Entity.
                {
                    // On update, an incoming Processo of 0 is not copied, so the stored Processo
                    // is kept; the cast expects Processo to hold a long.
                    if (!novo && pis[i].Name == "Processo" && (long)objValues[i] == 0) continue;
                    if (pis[i].Name != "ID")
                        pis[i].SetValue(obj, objValues[i], null);
                }
            }
            return obj.InsertOrUpdate(novo);
        }

        /// <summary>
        /// Copies readable, writable, non-CopyIgnore properties from obj to item, skipping any name
        /// listed in exclusion, and saves nothing. Properties come from item's type but are read
        /// from obj, so obj must be of a type that declares them for GetValue to succeed.
        /// </summary>
        public static void CopyObject(object obj, object item, List<String> exclusion)
        {
            List<object> objValues = new List<object>();
            PropertyInfo[] pis = item.GetType().GetProperties();
            foreach (PropertyInfo pi in pis)
            {
                if (!Attribute.IsDefined(pi, typeof(CopyIgnore)) && pi.CanWrite && pi.CanRead)
                    objValues.Add(pi.GetValue(obj, null));
                else objValues.Add(null);
            }
            for (int i = 0; i < pis.Length; i++)
            {
                if (!Attribute.IsDefined(pis[i], typeof(CopyIgnore)) && pis[i].CanWrite && pis[i].CanRead)
                {
                    // A property is copied only when Find returns null or empty, meaning its name
                    // is not in exclusion.
                    String ex = exclusion.Find(k => k == pis[i].Name);
                    if (String.IsNullOrEmpty(ex))
                        pis[i].SetValue(item, objValues[i], null);
                }
            }
        }
    }

    /// <summary>
    /// Reads the public properties of one type in GetProperties order, for use as DataTable columns
    /// and row values.
    /// </summary>
    public class ObjectReader
    {
        private Type _Type;
        public ObjectReader(Type type)
        {
            _Type = type;
        }

        private PropertyInfo[] _Properties;
        public PropertyInfo[] Properties
        {
            get
            {
                // Read once and reused, so the order is the same for column creation and for each
                // row read.
                if (_Properties == null) _Properties = _Type.GetProperties();
                return _Properties;
            }
        }

        /// <summary>
        /// Builds a new delegate list on each read, one per property in Properties order. Each
        /// delegate reads the property and converts it with Convert.ChangeType, which throws for a
        /// null value when the property type is a value type.
        /// </summary>
        public List<Func> Getters
        {
            get
            {
                _Getters = new List<Func>();
                foreach (PropertyInfo pi in Properties)
                {
                    _Getters.Add(o => { return Convert.ChangeType(pi.GetValue(o, null), pi.PropertyType); });
                }
                return _Getters;
            }
        }

        /// <summary>
        /// Returns one value per property, in column order, for DataRowCollection.Add; Getters[i]
        /// lines up with Properties[i].
        /// </summary>
        public object[] GetValues(Object o)
        {
            List<Object> objs = new List<object>();
            for (int i = 0; i < Getters.Count; i++)
            {
                Object objValue = Convert.ChangeType(Getters[i](o), Properties[i].PropertyType);

                objs.Add(objValue);
            }
            return objs.ToArray();
        }

        private List<Func> _Getters;


    }

    /// <summary>
    /// Caches one ObjectReader per type so repeated ToDataSet calls for a type reuse the same
    /// property array.
    /// </summary>
    public class TypeReader
    {
        private Dictionary<Type, ObjectReader> Readers;

        public TypeReader()
        {
            Readers = new Dictionary<Type, ObjectReader>();
        }

        /// <summary>
        /// Creates and stores a reader the first time a type is requested.
        /// </summary>
        public ObjectReader GetReader(Type t)
        {
            ObjectReader reader = null;
            if (!Readers.TryGetValue(t, out reader))
            {
                reader = new ObjectReader(t);
                Readers.Add(t, reader);
            }
            return reader;
        }

        /// <summary>
        /// Builds a DataSet holding one default-named table, with a column per property of J named
        /// and typed after it, then one row per item. An empty list gives the columns and no rows.
        /// </summary>
        public DataSet ToDataSet<J>(List<J> values)
        {
            ObjectReader reader = GetReader(typeof(J));

            DataSet ds = new DataSet();
            DataTable dt = ds.Tables.Add();
            for (int i = 0; i < reader.Properties.Length; i++)
                dt.Columns.Add(reader.Properties[i].Name, reader.Properties[i].PropertyType);

            foreach (J j in values)
            {
                dt.Rows.Add(reader.GetValues(j));
            }
            return ds;
        }
    }

}
