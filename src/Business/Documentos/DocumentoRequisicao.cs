/*
 * Links an incoming document to the requisition document it fulfils. Both references hold a
 * DocumentoID and are loaded lazily through Documento.GetByID. Validation never fails, because the
 * only error state is none.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Planos;
using QuabeLor.Sige3.Business;
using QuabeLor.Data;
namespace QuabeLor.Business.Documentos
{
    public class DocumentoRequisicao : tblDocumentoRequisicao
    {
        public new enum Errors
        {
            none
        }
        private Errors Error = Errors.none;

        /// <summary>
        /// Set to true for every constructed instance.
        /// </summary>
        public bool New { get; set; }

        public DocumentoRequisicao(Sige3Database db) : base(db)
        {
            New = true;
        }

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

        /// <summary>
        /// A shallow copy: the clone shares the cached documents.
        /// </summary>
        public DocumentoRequisicao Clone()
        {
            return (DocumentoRequisicao)this.MemberwiseClone();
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
            return new DocumentoRequisicaoList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
        #endregion

        #region Static Members
        public static DocumentoRequisicao GetById(long id)
        {
            DocumentoRequisicao o = new DocumentoRequisicao(Sige3AppBase.Database);
            o.Select(id);
            return o;
        }
        #endregion
         Documento _DocumentoEntrada;
         public  Documento DocumentoEntrada
         {
             get
             {
                 // A null result is not cached, so a missing document is queried again on each
                 // read.
                 if (_DocumentoEntrada == null)
                     _DocumentoEntrada = Documento.GetByID(Sige3AppBase.Database, refDocumentoEntrada);
                 return _DocumentoEntrada;
             }
             // Stores DocumentoID, not ID, and replaces the cached entry document.
             set { refDocumentoEntrada  = value.DocumentoID; _DocumentoEntrada = value; }
         }
         Documento _Requisicao;
         public Documento Requisicao
         {
             get
             {
                 if (_Requisicao == null)
                     _Requisicao = Documento.GetByID(Sige3AppBase.Database,refDocumentoRequisicao);
                 return _Requisicao;
             }
             // Like DocumentoEntrada, this updates the reference and the cached requisition.
             set { refDocumentoRequisicao = value.DocumentoID; _Requisicao = value; }
         }
    }
}
