/*
 * Typed list base for cacheStock entities; it adds nothing beyond passing the Sige3Database to
 * DBEntityListBase.
 */
namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;
    using System;

    [Serializable]
    public abstract class cacheStockList<T> : DBEntityListBase<T, Sige3Database> where T: cacheStock
    {
        public cacheStockList(Sige3Database Database) : base(Database)
        {
        }
    }
}
