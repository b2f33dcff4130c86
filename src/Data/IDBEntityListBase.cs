using System;
using System.Collections.Generic;

namespace QuabeLor.Data
{
    /// <summary>
    /// A list of table rows, seen without its item type.
    /// </summary>
    public interface IDBEntityListBase
    {
        List<object> AsGeneric { get; }
        bool Contains(long ID);
        int IndexOfID(long ID);
        void SelectAll();
        void SelectAllIncludingDeleteds();
        string ItemTypeName { get; }
        Type ItemType { get; }
        int Count { get; }
    }
}
