/*
 * A queue entry marking a document for sending. It is linked to its document through refDocumento,
 * and the helper properties read the document's fields with empty defaults. InsertEnvio adds at
 * most one entry per document. Validation never fails, because the only error state is none.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Sige3.Business;
using QuabeLor.Data;

namespace QuabeLor.Business.Documentos
{
    public class DocumentoEnvio : tblDocumentoEnvio
    {
        public new enum Errors
        {
            none
        }
        private Errors Error= Errors.none;
       
        
        public DocumentoEnvio(Sige3Database db)
            : base(db)
        { }

        /// <summary>
        /// A holder seeded with a Documento on the application database. The getter passes
        /// refDocumento to it, and the setter copies the holder's ID back into refDocumento.
        /// </summary>
        private QuabeLor.Data.Lazy<Documento> _Documento = new QuabeLor.Data.Lazy<Documento>(new Documento(Sige3AppBase.Database));
        /// <summary>
        /// Documento do tipo envio.
        /// </summary>
        public Documento Documento
        {
            get { return _Documento.GetValue(refDocumento); }
            set
            {
                _Documento.SetValue(value);
                refDocumento = _Documento.ID;
            }
        }

        #region helpper propertys
        /// <summary>
        /// Each helper gives a default value (DateTime.MinValue, 0 or "") when no document
        /// resolves, so grids can bind without null checks.
        /// </summary>
        public DateTime DocumentoData
        {
            get
            {
                if (Documento == null) return new DateTime();
                return Documento.Data;
            }
        }
        public decimal DocumentoTotal
        {
            get
            {
                if (Documento == null) return 0;
                return Documento.Total;
            }
        }
        
        public string DocumentoNome
        {
            get
            {
                if (Documento == null) return "";
                return Documento.Descricao;
            }
        }
        public string TerceiroNome
        {
            get
            {
                // Checks the third party separately, because a document may have none.
                if (Documento == null) return "";
                if (Documento.Terceiro == null) return "";
                return Documento.Terceiro.Nome;
            }
        }
        #endregion

        #region IMioEntity Members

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
            return new DocumentoEnvioList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
        #endregion

        #region Static Members
        /// <summary>
        /// Returns the object even when Select finds no row.
        /// </summary>
        public static DocumentoEnvio GetById(long id)
        {
            DocumentoEnvio o = new DocumentoEnvio(Sige3AppBase.Database);
            o.Select(id);
            return o;
        }
        #endregion

        /// <summary>
        /// Does nothing if an entry already exists for this document id. Otherwise it queues a
        /// sales-map entry stamped with the current time and marked not sent.
        /// </summary>
        internal static void InsertEnvio(long id)
        {
            DocumentoEnvio de = DocumentoEnvioList.GetByDocumento(id);
             if (de != null) return;
            de = new DocumentoEnvio(Sige3AppBase.Database);
            de.refDocumento = id;
            de.DataInsercao = Sige3AppBase.Now;
            de.Tipo = (int)Types.TipoEnvioDocumento.Mapa_vendas;
            de.Enviado = false;
            de.Insert();
        }
    }
}
