/*
 * Loads tblProdutoPeriodo rows for one product id by passing that id to the named procedure
 * through LoadFromSP.
 */
using System;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblProdutoPeriodoList<T> : DBEntityListBase<T, Sige3Database> where T : tblProdutoPeriodo
    {

        public tblProdutoPeriodoList(Sige3Database Database) : base(Database) { }
        public void SelectRowByProduto(long ProdutoID) { this.LoadFromSP("tblProdutoPeriodo_clist_SelectRowByProduto", ProdutoID); }
    }
}
