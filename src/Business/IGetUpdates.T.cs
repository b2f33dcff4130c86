using System;

namespace QuabeLor.Business
{
    /// <summary>
    /// A list that can load the rows changed since a time.
    /// </summary>
    public interface IGetUpdates<T>
    {
        void GetUpdates(DateTime since);
    }
}
