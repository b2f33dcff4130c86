using System;

namespace QuabeLor.Attributes
{
    /// <summary>
    /// Describes the table column behind a data class property: its name, caption, whether it is
    /// the key and an identity, whether it takes NULL, and its size and scale.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string column, string caption, bool key, bool identity, bool nullable, int size, int scale)
        {
            Column = column;
            Caption = caption;
            Key = key;
            Identity = identity;
            Nullable = nullable;
            Size = size;
            Scale = scale;
        }

        public string Column { get; private set; }
        public string Caption { get; private set; }
        public bool Key { get; private set; }
        public bool Identity { get; private set; }
        public bool Nullable { get; private set; }
        public int Size { get; private set; }
        public int Scale { get; private set; }
    }
}
