using System;
using System.Collections;

namespace QuabeLor.Business
{
    /// <summary>
    /// A user's accounts (UtilizadorContaList); enumerating gives the accounts.
    /// </summary>
    public interface ItblUtilizadorContaList : IEnumerable
    {
        void GetUpdates(DateTime LastUpdate);
        bool Contains(long ID);
        string ItemTypeName { get; }
        Type ItemType { get; }
        int Pages { get; set; }
    }
}
