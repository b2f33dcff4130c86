/*
 * Loads tblProdutoParquePre rows filtered by a product id or a rule id. Each method passes its
 * single value and a fixed procedure name to LoadFromSP.
 */
using System;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblProdutoParquePreList<T> : DBEntityListBase<T, Sige3Database> where T : tblProdutoParquePre
    {

        public tblProdutoParquePreList(Sige3Database Database) : base(Database) { }

        public void SelectRowByProduto(long produto) { this.LoadFromSP("tblProdutoParquePre_clist_SelectRowByProduto", produto); }
        public void SelectRowByRegra(long regra) { this.LoadFromSP("tblProdutoParquePre_clist_SelectRowByRegra", regra); }
    }
}
