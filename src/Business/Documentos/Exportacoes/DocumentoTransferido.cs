/*
 * Records the transfer state of one Documento: a row with refDocumento and two last-send dates,
 * confirmed and temporary. The Documento property lazily loads and caches the referenced document.
 * Assigning refDocumento clears that cache, so the next read reloads. InsertTransferencia creates
 * a row for a document id with both dates set to now. UpdateTransferencia stamps only the
 * confirmed date on the rows that already exist for each document. Errors has only none, so the
 * validation hooks always pass.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos.Tipos;
using System.Transactions;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;
using System.Data.SqlClient;
using QuabeLor.Strings;
using QuabeLor.Data;
using QuabeLor.Business.Planos;

namespace QuabeLor.Business.Documentos.Exportacoes
{
    public class DocumentoTransferido : tblDocumentoTransferido
    {
        /// <summary>
        /// Cache for the Documento property; null means not loaded yet or not found.
        /// </summary>
        private Documento _documento;
        public enum Errors
        {
            none = 0
        }
        Errors Error;
        public DocumentoTransferido(Sige3Database db) : base(db)
        { }
        /// <summary>
        /// The result of Select is not checked, so an instance is returned whether or not a row was
        /// found.
        /// </summary>
        public static DocumentoTransferido GetByID(long id)
        {
            var resultado = new DocumentoTransferido(Sige3AppBase.Database);
            resultado.Select(id);
            return resultado;
        }
        public Documento Documento
        {
            get { return GetDocumento(); }
            set { SetDocumento(value); }
        }

        internal Documento GetDocumento()
        {
            // A lookup that finds nothing leaves the cache null, so each later read queries the
            // database again.
            if (_documento != null) return _documento;
            _documento = new Documento(Database);
            // SelectIncludingDeleteds lets documents marked deleted still resolve.
            if (!_documento.SelectIncludingDeleteds(refDocumento)) _documento = null;
            return _documento;
        }

        internal void SetDocumento(Documento value)
        {
            // A null document stores 0 as the reference.
            if (value == null)
                refDocumento = 0;
            else
                refDocumento = value.DocumentoID;

            // This must follow the refDocumento assignment, because the refDocumento setter clears
            // _documento.
            _documento = value;
        }

        /// <summary>
        /// Sets the cache without changing refDocumento. The two can then disagree until
        /// refDocumento is next assigned.
        /// </summary>
        public void ForceDocumento(Documento doc)
        {
            _documento = doc;
        }

        public override long refDocumento
        {
            get
            {
                return base.refDocumento;
            }
            set
            {
                base.refDocumento = value;
                // Drops the cached Documento so it is reloaded for the new reference.
                _documento = null;
            }
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            return "";
        }
        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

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

        public override IDBEntityListBase GetListInstance()
        {
            return (IDBEntityListBase)new DocumentoTransferidoList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        public static void InsertTransferencia(long docid)
        {
            DocumentoTransferido resultado = new DocumentoTransferido(Sige3AppBase.Database);
            resultado.refDocumento = docid;
            resultado.UltimaDataEnvioConfirmada = DateTime.Now;
            resultado.UltimaDataEnvioTemporaria = DateTime.Now;
            resultado.Insert();
        }

        /// <summary>
        /// Runs one query per document. A document with no transfer row gets none created, and
        /// UltimaDataEnvioTemporaria is left unchanged.
        /// </summary>
        public static void UpdateTransferencia(DocumentoList docs)
        {
            foreach (Documento doc in docs)
            {
                DocumentoTransferidoList dtl = new DocumentoTransferidoList(Sige3AppBase.Database);
                dtl.SelectRowByDocumento(doc.DocumentoID);
                foreach (DocumentoTransferido dt in dtl)
                {
                    dt.UltimaDataEnvioConfirmada = DateTime.Now;
                    dt.Update();
                }

            }
        }
    }
}
