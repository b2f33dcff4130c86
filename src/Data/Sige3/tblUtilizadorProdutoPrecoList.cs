/*
 * Typed list for entities derived from tblUtilizadorProdutoPreco with two loaders, each handing
 * one stored procedure name and one long to LoadFromSP: one takes refProduto, the other
 * refUtilizador.
 */
namespace QuabeLor.Data.Sige3 {
    using System;
    [Serializable]
    public abstract class tblUtilizadorProdutoPrecoList<T>
        :
            DBEntityListBase<T, Sige3Database>
        where T : tblUtilizadorProdutoPreco
    {
        
        #region Construtor
        public tblUtilizadorProdutoPrecoList(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion
        
        public void SelectRowByProduto(long refProduto) {
            LoadFromSP("tblUtilizadorProdutoPreco_clist_SelectRowByProduto", refProduto);
        }

        public void SelectRowByUtilizador(long refUtilizador) {
            LoadFromSP("tblUtilizadorProdutoPreco_clist_SelectRowByUtilizador", refUtilizador);
        }
    }
}
