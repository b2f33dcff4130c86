/*
 * Typed list base for tblDocumentoAPI entities. Each query method names one stored procedure and
 * hands it an argument array through LoadFromSP.
 */
using System;

using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblDocumentoAPIList<T> : DBEntityListBase<T, Sige3Database> where T : tblDocumentoAPI
    {
        #region Construtor

        public tblDocumentoAPIList(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion

        #region Methods

        public void SelectByrefTerceiro(long refTerceiro) 
        {
            // Unlike the other queries here, this procedure name has no _clist_ segment.
            LoadFromSP("tblDocumentoAPI_SelectByrefTerceiro", new object[] { refTerceiro}); 
        }

        public void SelectRowByDataProviderSIBS(DateTime inicio, DateTime fim) 
        {
            // Both bounds are passed as given, start then end, without the GetValidDateTime step
            // the entity applies to its own dates when saving.
            LoadFromSP("tblDocumentoAPI_clist_SelectRowByDataProviderSIBS", new object[] { inicio, fim}); 
        }

        public void SelectRowByDatas(DateTime datai, DateTime dataf) 
        {
            LoadFromSP("tblDocumentoAPI_clist_SelectRowByDatas", new object[] { datai, dataf}); 
        }

        public void SelectRowByEstado() 
        {
            // Queries with no parameters pass an empty array rather than null.
            LoadFromSP("tblDocumentoAPI_clist_SelectRowByEstado", new object[0]); 
        }

        public void SelectRowByEstadoDate() 
        {
            LoadFromSP("tblDocumentoAPI_clist_SelectRowByEstadoDate", new object[0]); 
        }

        public void SelectRowByEstadoDias(int dias) 
        {
            LoadFromSP("tblDocumentoAPI_clist_SelectRowByEstadoDias", new object[] { dias}); 
        }

        public void SelectRowByPorProcessar() 
        {
            LoadFromSP("tblDocumentoAPI_clist_SelectRowByPorProcessar", new object[0]); 
        }

        public void SelectRowByTranscacaoID(string trasnid) 
        {
            LoadFromSP("tblDocumentoAPI_clist_SelectRowByTranscacaoID", new object[] { trasnid}); 
        }

        #endregion
    }
}
