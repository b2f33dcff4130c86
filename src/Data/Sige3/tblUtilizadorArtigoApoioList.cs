using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Abstract list of tblUtilizadorArtigoApoio records. Every loader here takes anolectivo as its
    /// last argument, so each result is limited by that value.
    /// </summary>
    [Serializable]
    public abstract class tblUtilizadorArtigoApoioList<T> : DBEntityListBase<T,Sige3Database> where T : tblUtilizadorArtigoApoio
    {
        #region Construtores
        public tblUtilizadorArtigoApoioList(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion
        #region Funçal do SelectRows...
        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorArtigoApoioList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorArtigoApoio" />.
        /// </summary>

        public void SelectRowAll1(System.Int64 anolectivo)
        {
            LoadFromSP("tblUtilizadorArtigoApoio_clist_SelectRowAll1",anolectivo);
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorArtigoApoioList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorArtigoApoio" />
        ///   Ponteiro Nativo para o Artigo.
        /// </summary>

        public void SelectRowByProduto(System.Int64 ID, System.Int64 anolectivo)
        {
            // Product id first, anolectivo second. Both are Int64, so a swapped call compiles
            // without complaint.
            LoadFromSP("tblUtilizadorArtigoApoio_clist_SelectRowByProduto", ID, anolectivo);
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorArtigoApoioList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorArtigoApoio" />
        ///   Ponteiro Nativo para o Utilizador.
        /// </summary>

        public void SelectRowByUtilizador(System.Int64 ID, System.Int64 anolectivo)
        {
            LoadFromSP("tblUtilizadorArtigoApoio_clist_SelectRowByUtilizador", ID, anolectivo);
        }

        #endregion
    }
}
