/*
 * Static helpers load third-party basket lines by client, by client and date, or all at once.
 * SetAllFacturado then marks every loaded line as billed against a document.
 */
using System;
using QuabeLor.Business.Terceiros;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos
{
    public class CestoCompraProdutosTerceiroList : tblCestoCompraProdutosTerceiroList<CestoCompraProdutosTerceiro>
    {
        public CestoCompraProdutosTerceiroList(Sige3Database db) : base(db) { }
        protected override CestoCompraProdutosTerceiro CreateItem(Sige3Database database)
        {
            return new CestoCompraProdutosTerceiro(database);
        }

        public static CestoCompraProdutosTerceiroList GetAll()
        {
            var lst = new CestoCompraProdutosTerceiroList(Sige3AppBase.Database);
            lst.SelectAll();
            return lst;
        }

        public static CestoCompraProdutosTerceiroList GetNaoFaturadoByTerceiro(long clienteid)
        {
            var lst = new CestoCompraProdutosTerceiroList(Sige3AppBase.Database);
            // Loads only lines still unbilled for this client id.
            lst.SelectNaoFacturadoByTerceiro(clienteid);
            return lst;
        }

        public static CestoCompraProdutosTerceiroList GetNaoFaturadoByTerceiroData(long clienteid, DateTime data)
        {
            var lst = new CestoCompraProdutosTerceiroList(Sige3AppBase.Database);
            // The underlying select takes the date first and the client id second, the reverse of
            // this method's parameters.
            lst.SelectEmCestoNaoFacturado(data, clienteid);
            return lst;
        }

        public static CestoCompraProdutosTerceiroList GetByTerceiro(Terceiro Cliente)
        {
            var lst = new CestoCompraProdutosTerceiroList(Sige3AppBase.Database);
            // A null client yields an empty list.
            if (Cliente != null)
                lst.SelectByrefTerceiro(Cliente.ID);
            return lst;
        }


        /// <summary>
        /// Sets each line billed and linked to the document, saving lines one at a time.
        /// </summary>
        internal void SetAllFacturado(Documento documento)
        {
            foreach (var item in this)
            {
                item.Facturado = true;
                item.refFactura = documento.ID;
                item.Update();
            }
            return;
        }
    }
}
