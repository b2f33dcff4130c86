/*
 * Extends the generated tblCestoCompra row with read-only display text for its linked records. Doc
 * and Data share one internal document loaded by GetDocumento, while Factura and QuemAutorizou
 * each load their own record. All lookups go through Sige3AppBase.Database and are kept in private
 * fields after the first successful load. Validation here never rejects a row, and CestoCompraList
 * creates its items through CreateItem so every query returns CestoCompra objects.
 */
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using System.Linq;

namespace QuabeLor.Business.CestoCompras
{
    public class CestoCompra : QuabeLor.Data.Sige3.tblCestoCompra
    {
        public CestoCompra(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db) { }

        /// <summary>
        /// Returns null rather than an empty object when Select finds no row for id, so callers
        /// must test the result.
        /// </summary>
        public static CestoCompra GetByID(long id)
        {
            CestoCompra res = new CestoCompra(Sige3AppBase.Database);
            return (res.Select(id) ? res : null);
        }

        public enum Errors
        {
            none,
        }
        #region IDBEntityBase Members
        private Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default: return "";
            }
        }

        public override bool NoError { get { return (Error == Errors.none); } }

        /// <summary>
        /// Error is reset before NoError is read, and Errors has only the none member, so this
        /// returns true; CanDelete behaves the same way.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new CestoCompraList(this.Database);
        }
        #endregion

        public override string DisplayName
        {
            get { return (""); }
        }

        /// <summary>
        /// A lookup that returns null leaves its field null, so the database is queried again on
        /// the next read.
        /// </summary>
        Documento _documento;
        Documento _fac;
        Utilizador _queAutorizou;
        
        public string Doc
        {
            get
            {
                GetDocumento();
                return this._documento == null ? "" : this._documento.Descricao;
            }
        }

        /// <summary>
        /// Once _documento is set it is reused, so a later change to refDocumentoInterno does not
        /// change Doc or Data on this instance.
        /// </summary>
        private void GetDocumento()
        {
            if (_documento == null)
                _documento = Documento.GetByID(Sige3AppBase.Database, this.refDocumentoInterno);
        }

        public string Data
        {
            get
            {
                GetDocumento();
                return this._documento == null ? "" : QuabeLor.MioConv.DateToStr(this._documento.Data, "");
            }
        }

        public string Factura
        {
            get
            {

                if (_fac == null)
                    _fac = Documento.GetByID(Sige3AppBase.Database, this.refFactura);
                return _fac != null ? _fac.Descricao : "";
            }
        }

        public string QuemAutorizou
        {
            get
            {

                if (_queAutorizou == null)
                    _queAutorizou = Utilizador.GetByID(Sige3AppBase.Database, refUtilizadorAutorizou);
                return _queAutorizou != null ? _queAutorizou.Nome : "";
            }
        }
    }
    public class CestoCompraList : QuabeLor.Data.Sige3.tblCestoCompraList<CestoCompra>
    {
        public CestoCompraList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db) { }

        protected override CestoCompra CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new CestoCompra(database);
        }

        public static CestoCompraList GetAll()
        {
            CestoCompraList res = new CestoCompraList(Sige3AppBase.Database);
            res.SelectAll();
            return (res);
        }

        /// <summary>
        /// A null user skips the select, so the caller gets a new list with no query run on it.
        /// </summary>
        public static CestoCompraList GetByUtilizador(Utilizador ut)
        {
            CestoCompraList l = new CestoCompraList(Sige3AppBase.Database);
            if (ut != null)
                l.SelectByrefUtilizadorComprou(ut.ID);

            return l;
        }
    }
}
