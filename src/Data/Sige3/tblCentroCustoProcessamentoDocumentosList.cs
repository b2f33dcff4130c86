/*
 * Loads collections of tblCentroCustoProcessamentoDocumentos rows through named stored procedures,
 * by way of the base list's LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
    using System;

    [Serializable]
    public abstract class tblCentroCustoProcessamentoDocumentosList<T> : DBEntityListBase<T, Sige3Database> where T: tblCentroCustoProcessamentoDocumentos
    {
        public tblCentroCustoProcessamentoDocumentosList(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// Passes the processing ID as the single stored-procedure argument.
        /// </summary>
        public void SelectByrefCentroCustoProcessamento(long refCentroCustoProcessamento)
        {
            base.LoadFromSP("tblCentroCustoProcessamentoDocumentos_SelectByrefCentroCustoProcessamento", new object[] { refCentroCustoProcessamento });
        }
    }
}
