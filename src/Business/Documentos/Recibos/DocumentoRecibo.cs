/*
 * Link row between a document and a receipt, with the amount the receipt covers. Documento and
 * Recibo are loaded lazily from refDocumento and refRecibo and then cached. Each overridden ref
 * setter clears its cache, so assigning an object, or an ID directly, makes the next read reload.
 * CanUpdate requires both references to be set. The static Add builds and inserts one link in a
 * single call.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;

using QuabeLor.Business.Documentos.Tipos;

using QuabeLor.Business.Documentos;
using QuabeLor.Types;



namespace QuabeLor.Business.Documentos.Recibos
{
    public class DocumentoRecibo : tblDocumentoRecibo
    {
        #region ErrosMessage

        public enum Errors
        {
            none,
            DocumentoNull,
            ReciboNull,
        }

        #endregion

        private Documento _documento;
        private Documento _recibo;
        /// <summary>
        /// Error code from the last CanUpdate or CanDelete. ErrorMsg reads it but does not change
        /// it.
        /// </summary>
        public DocumentoRecibo.Errors Error;

        public DocumentoRecibo(Sige3Database db)
            : base(db)
        {
            this.deleted = 0;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            this.refDocumento = 0;
            this.refRecibo = 0;
            this.Valor = 0;
        }

        public Documento Documento
        {
            get { return GetDocumento(); }
            set { SetDocumento(value); }
        }
        /// <summary>
        /// When Select finds no row, the cache stays null, so each later read tries the database
        /// again.
        /// </summary>
        private Documento GetDocumento()
        {
            if (_documento != null)
                return _documento;

            _documento = new Documento(this.Database);
            if (!_documento.Select(refDocumento))
                _documento = null;

            return _documento;
        }
        /// <summary>
        /// Only the ID is stored. The refDocumento setter then clears the cached object, so the
        /// getter reloads it rather than returning value itself.
        /// </summary>
        private void SetDocumento(Documento value)
        {
            if (value == null)
                refDocumento = 0;
            else
                refDocumento = value.DocumentoID;
        }

        /// <summary>
        /// Overridden so that every change to the ID, including through SetDocumento, clears
        /// _documento.
        /// </summary>
        public override long refDocumento
        {
            get
            {
                return base.refDocumento;
            }
            set
            {
                base.refDocumento = value;
                _documento = null;
            }
        }

        public Documento Recibo
        {
            get { return GetRecibo(); }
            set { SetRecibo(value); }
        }
        /// <summary>
        /// Same lazy load and retry-on-miss as GetDocumento, using refRecibo.
        /// </summary>
        private Documento GetRecibo()
        {
            if (_recibo != null)
                return _recibo;

            _recibo = new Documento(this.Database);
            if (!_recibo.Select(refRecibo))
                _recibo = null;

            return _recibo;
        }
        private void SetRecibo(Documento value)
        {
            if (value == null)
                refRecibo = 0;
            else
                refRecibo = value.DocumentoID;
        }

        /// <summary>
        /// Clearing _recibo here keeps the cached receipt in step with the ID.
        /// </summary>
        public override long refRecibo
        {
            get
            {
                return base.refRecibo;
            }
            set
            {
                base.refRecibo = value;
                _recibo = null;
            }
        }


        #region Metodos Standard

        public DocumentoRecibo Clone()
        {
            return (DocumentoRecibo)this.MemberwiseClone();
        }

        public bool Equals(DocumentoRecibo obj)
        {
            if (obj == null)
                return false;

            return (obj.DocumentoReciboID == this.DocumentoReciboID);
        }

        #endregion

        #region IBusinessError

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Maps the code to a localized prompt. Codes without a case give an empty string.
        /// </summary>
        public string ErrorMsg(DocumentoRecibo.Errors error)
        {
            switch (error)
            {
                case DocumentoRecibo.Errors.DocumentoNull:
                    return MioResources.Tem_de_escolher_um_documento;

                case DocumentoRecibo.Errors.ReciboNull:
                    return MioResources.Tem_de_escolher_um_recibo;

            }

            return "";
        }
        public override bool NoError
        {
            get { return (Error == Errors.none); }
        }

        #endregion
        #region IBusinessLogic

        /// <summary>
        /// Checks run in order and stop at the first failure. A row with neither reference set
        /// reports DocumentoNull, not ReciboNull.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            if (NoError && refDocumento == 0)
                Error = Errors.DocumentoNull;

            if (NoError && refRecibo == 0)
                Error = Errors.ReciboNull;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// The row takes the document's database. Both references are stored as IDs before Insert
        /// writes the row.
        /// </summary>
        public static void Add(Documento doc, Documento recibo, decimal valor)
        {
            DocumentoRecibo row = new DocumentoRecibo(doc.Database);
            row.Documento = doc;
            row.Recibo = recibo;
            row.Valor = valor;
            row.Insert();
        }

        #endregion

        #region IDBEntityBase Members

        public override IDBEntityListBase GetListInstance()
        {
            return new DocumentoReciboList(this.Database);
        }
        public override string DisplayName
        {
            get { return ""; }
        }

        public override long Insert()
        {
            return base.Insert();
        }
        


        #endregion
    }
}
