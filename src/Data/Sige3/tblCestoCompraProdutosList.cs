/*
 * Loads tblCestoCompraProdutos rows into a typed list through the inherited LoadFromSP. Each
 * selector names one stored procedure and passes its arguments by position, in the order they are
 * declared.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblCestoCompraProdutosList<T> : DBEntityListBase<T, Sige3Database> where T : tblCestoCompraProdutos
    {
        public tblCestoCompraProdutosList(Sige3Database Database) : base(Database) { }


        public void SelectByrefRefeicaoHistorico(long refRefeicaoHistorico)
        {
            LoadFromSP("tblCestoCompraProdutos_SelectByrefRefeicaoHistorico", refRefeicaoHistorico);
        }

        public void SelectByDocumento(long documentoID)
        {
            LoadFromSP("tblCestoCompraProdutos_clist_SelectByDocumento", documentoID);
        }

        public void SelectByrefUtilizador(long userid)
        {
            LoadFromSP("tblCestoCompraProdutos_clist_SelectByrefUtilizador", userid);
        }

        /// <summary>
        /// The three values are passed in the order user id, date, product id. Callers that swap
        /// the two ids get no compile error, because both are long.
        /// </summary>
        public void SelectByrefUtilizadorDatarefProduto(long userID, DateTime data, long produtoID)
        {
            LoadFromSP("tblCestoCompraProdutos_clist_SelectByrefUtilizadorDatarefProduto", userID, data, produtoID);
        }

        /// <summary>
        /// Unlike the neighbouring user selectors, the date comes before the user id, and that is
        /// the order in which the arguments reach LoadFromSP.
        /// </summary>
        public void SelectEmCestoNaoFacturado(DateTime data, long userid)
        {
            LoadFromSP("tblCestoCompraProdutos_clist_SelectEmCestoNaoFacturado", data, userid);
        }

        public void SelectNaoFacturadoByUser(long userid)
        {
            LoadFromSP("tblCestoCompraProdutos_clist_SelectNaoFacturadoByUser", userid);
        }
    }
}
