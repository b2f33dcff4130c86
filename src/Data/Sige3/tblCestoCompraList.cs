/*
 * Loads tblCestoCompra rows into a typed list through the inherited LoadFromSP. Each method names
 * one stored procedure and forwards its arguments by position, in the order they are declared.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblCestoCompraList<T> : DBEntityListBase<T, Sige3Database> where T : tblCestoCompra
    {
        public tblCestoCompraList(Sige3Database Database) : base(Database) { }


        public void SelectByrefUtilizadorComprou(long refUtilizadorComprou)
        {
            LoadFromSP("tblCestoCompra_SelectByrefUtilizadorComprou", refUtilizadorComprou);
        }

        public void SelectByrefUtilizadorAutorizou(long refUtilizadorAutorizou)
        {
            LoadFromSP("tblCestoCompra_SelectByrefUtilizadorAutorizou", refUtilizadorAutorizou);
        }

        public void SelectByrefDocumentoInterno(long refDocumentoInterno)
        {
            LoadFromSP("tblCestoCompra_SelectByrefDocumentoInterno", refDocumentoInterno);
        }

        public void SelectByrefFactura(long refFactura)
        {
            LoadFromSP("tblCestoCompra_SelectByrefFactura", refFactura);
        }

        /// <summary>
        /// The user reference, start date and end date are sent in that order. This method does no
        /// range or ordering check of its own, so it does not test whether dataInicio comes before
        /// dataFim.
        /// </summary>
        public void SelectByrefUtilizadorComprouDatas(long refUtilizadorComprou, DateTime dataInicio, DateTime dataFim)
        {
            LoadFromSP("tblCestoCompra_clist_SelectByrefUtilizadorComprouDatas", refUtilizadorComprou, dataInicio, dataFim);
        }
    }
}
