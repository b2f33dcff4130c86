using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Abstract list of tblUtilizadorConta records. The SelectBy... and SelectRow... loaders call
    /// separate procedure families, so they are not interchangeable even for the same id.
    /// </summary>
    [Serializable]
    public abstract class tblUtilizadorContaList<T> : DBEntityListBase<T,Sige3Database> where T : tblUtilizadorConta
    {
        #region Construtores
        public tblUtilizadorContaList(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion
        #region Funçal do SelectBy... - tblUtilizadorConta
        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorContaList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorConta" />
        ///   Ponteiro nativo para o Plano de Contabilidade.
        /// </summary>

        public void SelectByrefPlano(System.Int64 refPlano)
        {
            // Calls tblUtilizadorConta_SelectByrefPlano, not the _clist_ procedure used by
            // SelectRowByPlano. Both take a plan id, but they need not return the same rows or
            // columns.
            LoadFromSP("tblUtilizadorConta_SelectByrefPlano",refPlano);
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorContaList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorConta" />
        ///   Ponteiro nativo para o Utilizador.
        /// </summary>

        public void SelectByrefUtilizador(System.Int64 refUtilizador)
        {
            LoadFromSP("tblUtilizadorConta_SelectByrefUtilizador",refUtilizador);
        }
        #endregion
        #region Funçal do SelectRows... - tblUtilizadorConta

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorContaList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorConta" />.
        /// </summary>

        public void SelectRowAll1()
        {
            // Takes no filter argument.
            LoadFromSP("tblUtilizadorConta_clist_SelectRowAll1");
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorContaList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorConta" />
        ///   Parametros da Procura
        /// </summary>

        public void SelectRowByPlano(System.Int64 ID)
        {
            LoadFromSP("tblUtilizadorConta_clist_SelectRowByPlano", ID);
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorContaList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorConta" />
        ///   Parametros da Procura
        /// </summary>

        public void SelectRowByUtilizador(System.Int64 ID)
        {
            LoadFromSP("tblUtilizadorConta_clist_SelectRowByUtilizador", ID);
        }

        /// <summary>
        ///   Método que preenche a colecção 
        ///   <see cref="tblUtilizadorContaList{T}" />, 
        ///   com a lista de todos os objectos 
        ///   <see cref="tblUtilizadorConta" />
        ///   Parametros da Procura
        /// </summary>

        public void SelectRowByUtilizadorDontExcludeSubstituidas(System.Int64 ID)
        {
            // A separate procedure from SelectRowByUtilizador, taking the same single id. Which
            // rows each returns is decided in the database, not here.
            LoadFromSP("tblUtilizadorConta_clist_SelectRowByUtilizadorDontExcludeSubstituidas", ID);
        }
        #endregion
    }
}
