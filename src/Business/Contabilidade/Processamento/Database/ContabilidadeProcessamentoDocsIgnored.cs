/*
 * Record linking a processing run to a document it ignored. Both ends are stored as IDs and
 * exposed as objects that are loaded on first read and cached in private fields. The overridden ID
 * setters drop the cache, so the ID and the object stay consistent. No validation error is
 * defined, so CanUpdate and CanDelete always succeed. The static Insert writes a new link through
 * the application database.
 */
namespace QuabeLor.Business.Contabilidade.Processamento.Database
{
    public class ContabilidadeProcessamentoDocsIgnored : QuabeLor.Data.Sige3.tblContabilidadeProcessamentoDocsIgnored
    {
        /// <summary>
        /// Caches for the objects behind refContabilidadeProcessamento and refDocumento. They are
        /// cleared whenever either ID is set.
        /// </summary>
        Contabilidade.Processamento.ContabProc _ContabProc;
        Documentos.Documento _Documento;

        public enum Errors
        {
            none,
        }

        public ContabilidadeProcessamentoDocsIgnored.Errors Error;

        public ContabilidadeProcessamentoDocsIgnored(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }


        /// <summary>
        /// The getter loads by ID on first use. If GetByID gives null, nothing is cached and the
        /// load is tried again on the next read.
        /// </summary>
        public Contabilidade.Processamento.ContabProc ContabProc
        {
            get
            {
                if (_ContabProc == null) _ContabProc = Contabilidade.Processamento.ContabProc.GetByID(Database, refContabilidadeProcessamento);
                return _ContabProc;
            }
            set
            {
                // Only the ID is stored: null becomes 0. Setting the ID clears the cache, so the
                // next read fetches a fresh object instead of returning the one assigned.
                if (value == null) refContabilidadeProcessamento = 0;
                else refContabilidadeProcessamento = value.ID;
            }
        }
        /// <summary>
        /// Name of the processing run, or an empty string when it can't be loaded.
        /// </summary>
        public string Processamento { get { return (ContabProc != null) ? ContabProc.Nome : ""; } }
        public override long refContabilidadeProcessamento
        {
            get
            {
                return base.refContabilidadeProcessamento;
            }
            set
            {
                // Clearing the cached object here keeps ContabProc from returning the run that
                // matched the old ID.
                base.refContabilidadeProcessamento = value;
                _ContabProc = null;
            }
        }
        public Documentos.Documento Documento
        {
            get
            {
                if (_Documento == null) _Documento = Documentos.Documento.GetByID(Database, refDocumento);
                return _Documento;
            }
            set
            {
                // Stores DocumentoID, or 0 for null. The cache is cleared by the refDocumento
                // override.
                if (value == null) refDocumento = 0;
                else refDocumento = value.DocumentoID;
            }
        }
        /// <summary>
        /// Document description, or an empty string when the document can't be loaded.
        /// </summary>
        public string DocumentoNome { get { return (Documento != null) ? Documento.Descricao : ""; } }
        public override long refDocumento
        {
            get
            {
                return base.refDocumento;
            }
            set
            {
                base.refDocumento = value;
                // Dropping the cached Documento forces a reload for the new ID.
                _Documento = null;
            }
        }

        /// <summary>
        /// Shallow copy: the clone shares any cached ContabProc and Documento objects with the
        /// original.
        /// </summary>
        public ContabilidadeProcessamentoDocsIgnored Clone()
        {
            return (ContabilidadeProcessamentoDocsIgnored)this.MemberwiseClone();
        }

        /// <summary>
        /// Equality is by ID only.
        /// </summary>
        public bool Equals(ContabilidadeProcessamentoDocsIgnored obj)
        {
            if (obj == null) return false;
            return (obj.ID == ID);
        }


        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Only none exists, so the message is always empty.
        /// </summary>
        public string ErrorMsg(ContabilidadeProcessamentoDocsIgnored.Errors error)
        {
            switch (error)
            {
                case Errors.none:
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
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

        /// <summary>
        /// Creates the link on Sige3AppBase.Database rather than a caller's database. Both IDs are
        /// set before Insert so the new row carries them.
        /// </summary>
        public static void Insert(long IDprocessamento, long IDdocumento)
        {
            ContabilidadeProcessamentoDocsIgnored item = new ContabilidadeProcessamentoDocsIgnored(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            item.refContabilidadeProcessamento = IDprocessamento;
            item.refDocumento = IDdocumento;
            item.Insert();
        }

        public override Data.IDBEntityListBase GetListInstance()
        {
            return new ContabilidadeProcessamentoDocsIgnoredList(Database);
        }

        public override string DisplayName
        {
            // These records have no display text.
            get { return ""; }
        }
    }
}
