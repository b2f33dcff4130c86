/*
 * Loads tblCondicaoPagamento collections through stored procedures, either with no arguments or
 * selected by code.
 */
namespace QuabeLor.Data.Sige3
{
    using System;

    [Serializable]
    public abstract class tblCondicaoPagamentoList<T> : DBEntityListBase<T, Sige3Database> where T: tblCondicaoPagamento
    {
        public tblCondicaoPagamentoList(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// Sends an empty argument array because the procedure takes no parameters.
        /// </summary>
        public void SelectRowAll1()
        {
            base.LoadFromSP("tblCondicaoPagamento_clist_SelectRowAll1", new object[0]);
        }

        /// <summary>
        /// Passes the code string as the only argument. A null Codigo is handed on unchanged.
        /// </summary>
        public void SelectRowByCodigo(string Codigo)
        {
            base.LoadFromSP("tblCondicaoPagamento_clist_SelectRowByCodigo", new object[] { Codigo });
        }
    }
}
