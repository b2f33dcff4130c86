/*
 * Typed collection base for tblCentroCustoProcessamento rows. It adds no query methods to the base
 * list.
 */
namespace QuabeLor.Data.Sige3
{
    using System;

    [Serializable]
    public abstract class tblCentroCustoProcessamentoList<T> : DBEntityListBase<T, Sige3Database> where T: tblCentroCustoProcessamento
    {
        public tblCentroCustoProcessamentoList(Sige3Database Database) : base(Database)
        {
        }
    }
}
