/*
 * Holds a business entity of type T behind a web service type, records the runtime type name, and
 * exposes the entity both typed and through the untyped interface. Convert builds wrappers in
 * bulk, and ToDataSet hands a list to ReflexionCache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ConsoleApplication1;
using System.Xml.Serialization;

namespace SIGEWebService
{
    public class EntityWrapper<T> : WSBase, SIGE3WebService.IEntityWrapper
    {
        internal string TypeName = "";

        private T _Entity;

        public EntityWrapper()
        {
            TypeName = GetType().Name;
        }

        public EntityWrapper(T entity) : this() 
        {
            _Entity = entity;
        }
                                       
        [XmlIgnore]
        public virtual T Entity
        {
            get 
            {
                return _Entity; 
            }
            set 
            {
                _Entity = value;
            }
        }

        public static implicit operator EntityWrapper<T>(T item) 
        {
            return new EntityWrapper<T>(item);
        }

        public static List<J> Convert<J>(List<T> itemList) where J : EntityWrapper<T>, new()
        {
            return itemList.ConvertAll<J>(item =>
            {
                // Each J is made with its parameterless constructor before Entity is set, so any
                // entity that constructor creates is replaced by item.
                J j = new J();
                j.Entity = item;
                return j;
            });
        }

        public static DataSet ToDataSet<J>(List<J> values)
        {
            return ReflexionCache.Instance.GetDataSet(values);
        }

        [XmlIgnore]
        object SIGE3WebService.IEntityWrapper.Entity
        {
            get { return Entity; } 
            // A non-null value that is not a T makes this cast throw InvalidCastException.
            set { Entity = (T)value; }
        }
    }
}
