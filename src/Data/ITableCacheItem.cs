using System;
using System.Collections;

namespace QuabeLor.Data
{
    /// <summary>
    /// A TableCache entry seen without its list type.
    /// </summary>
    public interface ITableCacheItem
    {
        DateTime LastUpdate { get; set; }
        IEnumerable List { get; set; }
    }
}
