/*
 * Typed list base for cacheStockDia entities that adds only a constructor handing the
 * Sige3Database to DBEntityListBase.
 */
namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;
    using System;

    [Serializable]
    public abstract class cacheStockDiaList<T> : DBEntityListBase<T, Sige3Database> where T: cacheStockDia
    {
        public cacheStockDiaList(Sige3Database Database) : base(Database)
        {
        }
    }
}
