/*
 * Typed list base for tblDocumentoCarregamentoMB entities; each query loads the list through one
 * named stored procedure.
 */
using System;

using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblDocumentoCarregamentoMBList<T> : DBEntityListBase<T, Sige3Database> where T : tblDocumentoCarregamentoMB
    {
        #region Construtor

        public tblDocumentoCarregamentoMBList(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion

        #region Methods

        public void SelectByrefDocumentoMultibanco(long refDocumentoMultibanco) 
        {
            // This procedure name has no _clist_ segment, unlike the other three here.
            LoadFromSP("tblDocumentoCarregamentoMB_SelectByrefDocumentoMultibanco", new object[] { refDocumentoMultibanco}); 
        }

        public void SelectRowByDocumento(long docid) 
        {
            LoadFromSP("tblDocumentoCarregamentoMB_clist_SelectRowByDocumento", new object[] { docid}); 
        }

        public void SelectRowByEntidadeReferenciaValor(string entidade, string referencia, decimal valor) 
        {
            // Arguments go in the order entidade, referencia, valor, with valor passed as a
            // decimal.
            LoadFromSP("tblDocumentoCarregamentoMB_clist_SelectRowByEntidadeReferenciaValor", new object[] { entidade, referencia, valor}); 
        }

        public void SelectRowByOperacao(string operationID) 
        {
            LoadFromSP("tblDocumentoCarregamentoMB_clist_SelectRowByOperacao", new object[] { operationID}); 
        }

        #endregion
    }
}
