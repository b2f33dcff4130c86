using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Abstract list of tblUtilizadorArtigoApoioIO records. Each loader names one stored procedure
    /// and passes its arguments in order, so the argument order must match the procedure's
    /// parameter order.
    /// </summary>
    [Serializable]
    public abstract class tblUtilizadorArtigoApoioIOList<T> : DBEntityListBase<T,Sige3Database> where T : tblUtilizadorArtigoApoioIO
    {
        #region Construtores
        public tblUtilizadorArtigoApoioIOList(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion
        #region Funçal do SelectRows... - UtilizadorArtigoApoioIO
        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorArtigoApoioIOList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorArtigoApoioIO" />.
        /// </summary>

        public void SelectRowAll1()
        {
            // Takes no filter argument and loads every row the procedure returns.
            LoadFromSP("tblUtilizadorArtigoApoioIO_clist_SelectRowAll1");
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorArtigoApoioIOList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorArtigoApoioIO" />
        ///   Ponteiro Nativo para o Documento de Origem.
        /// </summary>

        public void SelectRowByDocumentoLinha(System.Int64 ID)
        {
            LoadFromSP("tblUtilizadorArtigoApoioIO_clist_SelectRowByDocumentoLinha", ID);
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorArtigoApoioIOList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorArtigoApoioIO" />
        ///   Ponteiro Nativo para o Artigo.
        /// </summary>

        public void SelectRowByProduto(System.Int64 ID)
        {
            LoadFromSP("tblUtilizadorArtigoApoioIO_clist_SelectRowByProduto", ID);
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorArtigoApoioIOList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorArtigoApoioIO" />
        ///   Ponteiro Nativo para o Utilizador.
        /// </summary>

        public void SelectRowByUtilizador(System.Int64 ID)
        {
            LoadFromSP("tblUtilizadorArtigoApoioIO_clist_SelectRowByUtilizador", ID);
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorArtigoApoioIOList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorArtigoApoioIO" />
        ///   Ponteiro Nativo para o Utilizador.
        ///   Ponteiro Nativo para o Produto.
        /// </summary>

        public void SelectRowByUtilizadorProduto(System.Int64 UtID, System.Int64 ProdID)
        {
            // User id goes first and product id second. Both are Int64, so a swapped call still
            // compiles but filters on the wrong columns.
            LoadFromSP("tblUtilizadorArtigoApoioIO_clist_SelectRowByUtilizadorProduto", UtID, ProdID);
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorArtigoApoioIOList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorArtigoApoioIO" />
        ///   do Utilizador e do Produto no Período indicado.
        /// </summary>

        public void SelectRowByUtilizadorProdutoInPeriod(System.Int64 UtID, System.Int64 ProdID, System.DateTime Inicio, System.DateTime Fim)
        {
            // Four arguments in this order: user, product, period start, period end. Inicio must
            // come before Fim. The dates are passed as given, with no check that Inicio is not
            // after Fim.
            LoadFromSP("tblUtilizadorArtigoApoioIO_clist_SelectRowByUtilizadorProdutoInPeriod", UtID, ProdID, Inicio, Fim);
        }

        #endregion
    }
}
