using System;
using QuabeLor.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Objecto que representa a lista de registos da tabela tblProdutoStock
    /// </summary>
    /// <typeparam name="T">Objecto do tipo que representa um registo da tabela tblProdutoStock</typeparam>
    [Serializable()]
    public abstract class tblProdutoStockList<T> : DBViewBase<T, QuabeLor.Data.Sige3.Sige3Database> where T : tblProdutoStock
    {

        /// <summary>
        /// A view-based list built from stored procedure results and holding tblProdutoStock rows.
        /// </summary>
        public tblProdutoStockList(Sige3Database Database)
            : base(Database)
        {
        }

        ///<summary>
        ///Sp para carregar a lista com a seguinte pesquisa: 
        ///Select all colunas tblProdutoStock where(critério POSPaginaID)        ///</summary> 
        public void SelectByPOSPagina(System.Int64 POSPaginaID)
        {
            // Stock per product for one POS page ID. An ID that matches nothing gives an empty
            // list.
            base.LoadFromSP("tblProdutoStock_clist_SelectByPOSPagina", new object[] { POSPaginaID});
        }
   }
}
