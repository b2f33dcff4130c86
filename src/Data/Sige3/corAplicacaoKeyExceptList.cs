/*
 * Loads corAplicacaoKeyExcept entities through DBEntityListBase by naming a stored procedure and
 * passing its arguments as an object array.
 */
namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;
    using System;

    [Serializable]
    public abstract class corAplicacaoKeyExceptList<T> : DBEntityListBase<T, Sige3Database> where T: corAplicacaoKeyExcept
    {
        public corAplicacaoKeyExceptList(Sige3Database Database) : base(Database)
        {
        }

        public void SelectByrefOperador(long refOperador)
        {
            // Unlike the other two methods, this one calls a procedure name without the _clist_
            // segment, passing refOperador as its single argument.
            base.LoadFromSP("corAplicacaoKeyExcept_SelectByrefOperador", new object[] { refOperador });
        }

        public void SelectRowAll1()
        {
            base.LoadFromSP("corAplicacaoKeyExcept_clist_SelectRowAll1", new object[0]);
        }

        public void SelectRowByAplicacaoKey(long AplicacaoKey)
        {
            base.LoadFromSP("corAplicacaoKeyExcept_clist_SelectRowByAplicacaoKey", new object[] { AplicacaoKey });
        }
    }
}
