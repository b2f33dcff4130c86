/*
 * Records the link between a document and a payment operation identifier, optionally with a
 * Multibanco document, and looks that link up again. InsertMovimento writes a row for an
 * operation, and DocumentoMovimento resolves an operation back to its document.
 * SelectByEntidadeReferenciaValor finds a row by entity, reference and amount. Validation never
 * fails, since Errors has only the none member.
 */
using System.Linq;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Planos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos.Multibanco
{
    public class DocumentoCarregamentoMB : tblDocumentoCarregamentoMB
    {
        private Errors Error;

        /// <summary>
        /// Loads the linked Documento on demand from refDocumento; setting Documento stores the new
        /// instance and copies its ID into refDocumento.
        /// </summary>
        private Lazy<Documento> _Documento = new Lazy<Documento>(new Documento(Sige3AppBase.Database));

        public DocumentoCarregamentoMB(Sige3Database db) : base(db) { }

        public Documento Documento
        {
            get
            {
                return _Documento.GetValue(refDocumento);
            }
            set
            {
                _Documento.SetValue(value);
                refDocumento = _Documento.ID;
            }
        }

        public string DocumentoNome
        {
            get
            {
                // Gives an empty string when no document is linked.
                if (Documento == null) return "";
                else return Documento.Descricao;
            }
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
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
            return new DocumentoCarregamentoMBList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        public enum Errors
        {
            none
        }

        public static DocumentoCarregamentoMB GetById(long id)
        {
            DocumentoCarregamentoMB dc = new DocumentoCarregamentoMB(Sige3AppBase.Database);
            // The instance is returned whether or not Select found a row.
            dc.Select(id);
            return dc;
        }

        public static DocumentoCarregamentoMB SelectByEntidadeReferenciaValor(string entidade, string referencia, decimal valor)
        {
            DocumentoCarregamentoMBList dcmb = new DocumentoCarregamentoMBList(Sige3AppBase.Database);
            dcmb.SelectRowByEntidadeReferenciaValor(entidade, referencia, valor);
            // Returns the first matching row, or null when there is none.
            return dcmb.FirstOrDefault();
        }

        public static bool InsertMovimento(string opid, long docid, DocumentoMultibanco documentoMultibanco = null)
        {
            DocumentoCarregamentoMB dmult = new DocumentoCarregamentoMB(Sige3AppBase.Database);
            dmult.refDocumento = docid;
            dmult.OperationID = opid;
            if (documentoMultibanco != null) dmult.refDocumentoMultibanco = documentoMultibanco.ID;

            // Success means Insert returned a value greater than zero.
            return dmult.Insert() > 0;
        }

        public static Documento DocumentoMovimento(string p)
        {
            DocumentoCarregamentoMBList dmultList = new DocumentoCarregamentoMBList(Sige3AppBase.Database);
            dmultList.SelectRowByOperacao(p);
            // Returns null when no row has this operation ID; with several rows, the first one's
            // document is loaded.
            if (dmultList.Count == 0) return null;
            return Documento.GetByID(Sige3AppBase.Database, dmultList[0].refDocumento);
        }
    }
}
