using System;

namespace QuabeLor.Business
{
    /// <summary>
    /// Marks a property of an ISecTables entity that can be locked against editing.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class BloqueiaPropAttribute : Attribute
    {
    }
}
