/*
 * Typed list over tblDebitosDirectosMovimentoPedidoDocumentos rows; it declares no select methods,
 * only a constructor that hands the database to the base class.
 */
using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblDebitosDirectosMovimentoPedidoDocumentosList<T> : DBEntityListBase<T, Sige3Database>
    where T : tblDebitosDirectosMovimentoPedidoDocumentos
    {
        #region Constructor
        public tblDebitosDirectosMovimentoPedidoDocumentosList(Sige3Database Database) : base(Database) { }
        #endregion

    }
}
