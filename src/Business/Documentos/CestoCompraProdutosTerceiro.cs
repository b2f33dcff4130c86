/*
 * Represents a basket line owned by a third party rather than a user. It mirrors the user basket
 * entity: validation always passes, and the product and invoice references resolve lazily into
 * objects for display.
 */
using System;
using System.Linq;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using System.Windows.Forms;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos
{
    public class CestoCompraProdutosTerceiro : tblCestoCompraProdutosTerceiro
    {
        /// <summary>
        /// Reset to none by CanUpdate and CanDelete; none is the only value, so NoError holds after
        /// either call.
        /// </summary>
        CestoCompraProdutosTerceiro.Errors Error = CestoCompraProdutosTerceiro.Errors.none;

        /// <summary>
        /// Lazy product holder read through Produto using refProduto; it is constructed on the
        /// application database.
        /// </summary>
        QuabeLor.Data.Lazy<Produto> _Produto = new QuabeLor.Data.Lazy<Produto>(new Produto(Sige3AppBase.Database));
        Documento _fac;

        public CestoCompraProdutosTerceiro(Sige3Database db) : base(db) { }

        public static CestoCompraProdutosTerceiro GetByID(long id)
        {
            var r = new CestoCompraProdutosTerceiro(Sige3AppBase.Database);
            if (r.Select(id))
                return r;
            return null;
        }
        public override string ErrorMsg() { return ErrorMsg(Error); }
        public string ErrorMsg(CestoCompraProdutosTerceiro.Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }
        }
        public enum Errors
        {
            none
        }
        public override bool NoError
        {
            get { return Error == CestoCompraProdutosTerceiro.Errors.none; }
        }
        public override bool CanUpdate()
        {
            Error = CestoCompraProdutosTerceiro.Errors.none;
            return NoError;
        }
        public override bool CanDelete()
        {
            Error = CestoCompraProdutosTerceiro.Errors.none;
            return NoError;
        }
        public string ProdutoNome { get { return Produto == null ? "" : Produto.Descricao; } }
        public override IDBEntityListBase GetListInstance()
        {
            return new CestoCompraProdutosTerceiroList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
        public string Factura
        {
            get
            {
                // A lookup that finds nothing is not cached, so the query repeats on each read
                // until a document exists.
                if (_fac == null)
                    _fac = Documento.GetByID(Sige3AppBase.Database, refFactura);
                return _fac != null ? _fac.Descricao : "";
            }

        }

        /// <summary>
        /// Setting a product also overwrites refProduto with the holder's ID.
        /// </summary>
        public Produto Produto { get { return _Produto.GetValue(refProduto); } set { _Produto.SetValue(value); refProduto = _Produto.ID; } }

    }
}
