/*
 * Builds lists of basket lines from the database through static query helpers, each creating a
 * fresh list on the application database. SetAllFacturado and SetAllPorFacturar then change the
 * billing state of every loaded line in place, saving each line with its own Update.
 */
using System;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Documentos
{
    public class CestoCompraProdutosList : tblCestoCompraProdutosList<CestoCompraProdutos>
    {
        public CestoCompraProdutosList(Sige3Database db) : base(db) { }
        protected override CestoCompraProdutos CreateItem(Sige3Database database)
        {
            return new CestoCompraProdutos(database);
        }

        public static CestoCompraProdutosList GetAll()
        {
            var lst = new CestoCompraProdutosList(Sige3AppBase.Database);
            lst.SelectAll();
            return lst;
        }

        public static CestoCompraProdutosList GetByDocumento(Documento documento )
        {
            var lst = new CestoCompraProdutosList(Sige3AppBase.Database);
            // A document not yet saved (ID zero or negative) yields an empty list without
            // querying.
            if (documento.ID <= 0)
                return lst;
            lst.SelectByDocumento(documento.ID);
            return lst;
        }

        public static CestoCompraProdutosList GetNaoFaturadoByUser(long uid)
        {
            var lst = new CestoCompraProdutosList(Sige3AppBase.Database);
            lst.SelectNaoFacturadoByUser(uid);
            return lst;
        }

        public static CestoCompraProdutosList GetByUtilizador(Utilizador ut)
        {
            var lst = new CestoCompraProdutosList(Sige3AppBase.Database);
            // A null user gives an empty list rather than an exception.
            if (ut != null)
                lst.SelectByrefUtilizador(ut.ID);
            return lst;
        }

        public static CestoCompraProdutosList GetByUtilizadorDataProduto(Utilizador ut, DateTime data , Produto produto)
        {
            var lst = new CestoCompraProdutosList(Sige3AppBase.Database);
            // Both user and product are required; the product is matched by ProdutoID, not ID.
            if (ut != null && produto!=null)
                lst.SelectByrefUtilizadorDatarefProduto(ut.ID, data ,produto.ProdutoID);
            return lst;
        }
        /// <summary>
        /// Marks every loaded line as billed against the document, one Update per line, so a
        /// failure partway leaves earlier lines already saved.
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

        /// <summary>
        /// Clears the billed flag and sets refFactura to 0, which makes each line's Factura
        /// property resolve no document and show "".
        /// </summary>
        internal void SetAllPorFacturar(Documento documento)
        {
            foreach (var item in this)
            {
                item.Facturado = false;
                item.refFactura = 0;
                item.Update();
            }
            return;
        }
    }
}
