using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Abstract list of tblUtilizadorAvenca records. The SelectBy... loaders and the SelectRow...
    /// loaders call different procedure families. For example, SelectByrefProduto calls
    /// tblUtilizadorAvenca_SelectByrefProduto, while SelectRowByProduto calls
    /// tblUtilizadorAvenca_clist_SelectRowByProduto. They are not interchangeable even when given
    /// the same id.
    /// </summary>
    [Serializable]
    public abstract class tblUtilizadorAvencaList<T> : DBEntityListBase<T,Sige3Database> where T : tblUtilizadorAvenca
    {
        #region Construtores
        public tblUtilizadorAvencaList(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion
        #region Funçal do SelectBy... - tblUtilizadorAvenca
        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorAvencaList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorAvenca" />
        ///   Ponteiro nativo para o Utilizador.
        /// </summary>

        public void SelectByrefUtilizador(System.Int64 refUtilizador)
        {
            LoadFromSP("tblUtilizadorAvenca_SelectByrefUtilizador", refUtilizador);
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorAvencaList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorAvenca" />
        ///   Ponteiro nativo para o Artigo.
        /// </summary>

        public void SelectByrefProduto(System.Int64 refProduto)
        {
            LoadFromSP("tblUtilizadorAvenca_SelectByrefProduto", refProduto);
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorAvencaList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorAvenca" />
        ///   Ponteiro nativo para a Periodicidade.
        /// </summary>

        public void SelectByrefAvencaPeriodicidade(System.Int64 refAvencaPeriodicidade)
        {
            LoadFromSP("tblUtilizadorAvenca_SelectByrefAvencaPeriodicidade", refAvencaPeriodicidade);
        }
        #endregion
        #region Funçal do SelectRows... - tblUtilizadorAvenca

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorAvencaList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorAvenca" />.
        /// </summary>

        public void SelectRowAll1()
        {
            // Takes no filter argument.
            LoadFromSP("tblUtilizadorAvenca_clist_SelectRowAll1");
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorAvencaList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorAvenca" />
        ///   Parametros da Procura
        /// </summary>

        public void SelectRowByDatas(System.DateTime Inicio, System.DateTime Fim)
        {
            // Inicio, then Fim, passed as given. This method neither orders nor checks them.
            LoadFromSP("tblUtilizadorAvenca_clist_SelectRowByDatas", Inicio, Fim);
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorAvencaList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorAvenca" />
        ///   Parametros da Procura
        /// </summary>

        public void SelectRowByDatasTipoUtilizadorProduto(System.DateTime Inicio, System.DateTime Fim, System.Int32 Tipo, System.Int64 Utilizador, System.Int64 Produto, System.Int64 Periodicidade, bool FimActivo)
        {
            // Seven arguments in this exact order: Inicio, Fim, Tipo, Utilizador, Produto,
            // Periodicidade, FimActivo. Utilizador, Produto and Periodicidade are all Int64, so a
            // swap among them compiles silently.
            LoadFromSP("tblUtilizadorAvenca_clist_SelectRowByDatasTipoUtilizadorProduto", Inicio, Fim, Tipo, Utilizador, Produto, Periodicidade, FimActivo);
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorAvencaList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorAvenca" />
        ///   Parametros da Procura
        /// </summary>

        public void SelectRowByDataTipo(System.DateTime data, System.Int32 Tipo)
        {
            // A single date plus Tipo, in that order.
            LoadFromSP("tblUtilizadorAvenca_clist_SelectRowByDataTipo", data, Tipo);
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorAvencaList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorAvenca" />
        ///   Parametros da Procura
        /// </summary>

        public void SelectRowByPeriodicidade(System.Int64 ID)
        {
            LoadFromSP("tblUtilizadorAvenca_clist_SelectRowByPeriodicidade", ID);
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorAvencaList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorAvenca" />
        ///   Parametros da Procura
        /// </summary>

        public void SelectRowByProduto(System.Int64 ID)
        {
            LoadFromSP("tblUtilizadorAvenca_clist_SelectRowByProduto", ID);
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorAvencaList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorAvenca" />
        ///   Parametros da Procura
        /// </summary>

        public void SelectRowByUtilizador(System.Int64 ID, System.Int64 AnoLectivoID)
        {
            // This is the only loader in the class that also takes AnoLectivoID. It goes second,
            // after the user id.
            LoadFromSP("tblUtilizadorAvenca_clist_SelectRowByUtilizador", ID, AnoLectivoID);
        }


        #endregion
    }
}
