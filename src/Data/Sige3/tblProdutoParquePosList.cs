using System;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Loads post-paid tariffs either for one product or for one rule.
    /// </summary>
    [Serializable()]
    public abstract class tblProdutoParquePosList<T> : DBEntityListBase<T, Sige3Database> where T : tblProdutoParquePos
    {

        public tblProdutoParquePosList(Sige3Database Database) : base(Database) { }

        public void SelectRowByProduto(long produto) { this.LoadFromSP("tblProdutoParquePos_clist_SelectRowByProduto", produto); }
        public void SelectRowByRegra(long regra) { this.LoadFromSP("tblProdutoParquePos_clist_SelectRowByRegra", regra); }
    }
}
