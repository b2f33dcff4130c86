/*
 * Represents one document produced inside a per-user processing entry, built on the
 * tblProcessamentoDocumento row class. Each linked record (the processing-user entry, the document
 * and the third party) is held as a numeric ref plus a lazily loaded cached object. Reading the
 * object selects it by ref once. Assigning the object or the ref rewrites the ref and drops the
 * cache. The Force methods set both at once without a database read. Display properties read
 * through the linked document and give an empty string when it cannot be loaded.
 * ProcessamentoDocumentoList loads rows by each foreign key, finds items by ID and deletes in
 * cascade.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Business.Documentos;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor;

namespace QuabeLor.Business.Documentos.Processamentos
{
    public class ProcessamentoDocumento: tblProcessamentoDocumento
    {
        /// <summary>
        /// Caches for the linked records; null means not yet loaded or discarded by a ref change,
        /// so the next getter access queries again.
        /// </summary>
        private ProcessamentoUtilizador _processamentoUtilizador;
        private Documento _documento;
        private Terceiros.Terceiro _terceiro;
        /// <summary>
        /// Outcome of the last CanUpdate call; NoError and ErrorMsg() read it.
        /// </summary>
        public ProcessamentoDocumento.Errors Error;

        /// <summary>
        /// Starts as a blank, not-deleted, unprocessed row with every ref at 0, so CanUpdate fails
        /// until a processing entry and a third party are set.
        /// </summary>
        public ProcessamentoDocumento(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            refProcessamentoUtilizador = 0;
            refDocumento = 0;
            refTerceiro = 0;
            Processado = false;
            ErrorMessage = "";
        }
        /// <summary>
        /// Reads the third party through the linked document, not through this row's own
        /// refTerceiro; empty when either the document or its third party is missing.
        /// </summary>
        public string ClienteNome
        {
            get
            {
                if (Documento == null) return "";
                if (Documento.Terceiro == null) return "";
                return Documento.Terceiro.Nome;
            }
        }

        public string ClienteCodigo
        {
            get
            {
                if (Documento == null) return "";
                if (Documento.Terceiro == null) return "";
                return Documento.Terceiro.Codigo;
            }
        }

        public string Numero
        {
            get
            {
                if (Documento == null) return "";
                return Documento.NumAsStr;
            }
        }

        public string Valor
        {
            get
            {
                if (Documento == null) return "";
                // Passes the document's TotalComIva through as given.
                return Documento.TotalComIva;
            }
        }

        public string Estado
        {
            get
            {
                if (Documento == null) return "";
                return Documento.Status.ToString();
            }
        }

        public string DataAsString
        {
            get
            {
                if (Documento == null) return "";
                return Documento.Data.DateToStr();
            }
        }

        #region ProcessamentoUtilizador
        public ProcessamentoUtilizador ProcessamentoUtilizador
        {
            get { return GetProcessamentoUtilizador(); }
            set { SetProcessamentoUtilizador(value); }
        }
        /// <summary>
        /// Loads once and caches the result; when Select fails, for example for ref 0 or a missing
        /// row, the cache stays null, so every later read runs the query again.
        /// </summary>
        private ProcessamentoUtilizador GetProcessamentoUtilizador()
        {
            if (_processamentoUtilizador != null) return _processamentoUtilizador;
            _processamentoUtilizador = new ProcessamentoUtilizador(Database);
            if (!_processamentoUtilizador.Select(refProcessamentoUtilizador)) _processamentoUtilizador = null;
            return _processamentoUtilizador;
        }
        /// <summary>
        /// Goes through the overriding ref setter, so the cached object is discarded and the next
        /// read reloads by ID instead of keeping the passed instance.
        /// </summary>
        private void SetProcessamentoUtilizador(ProcessamentoUtilizador value)
        {
            if (value == null) refProcessamentoUtilizador = 0;
            else refProcessamentoUtilizador = value.ProcessamentoUtilizadorID;
        }
        /// <summary>
        /// Every write, even of the same value, clears the cache, so the cached object never
        /// disagrees with the stored ref.
        /// </summary>
        public override long refProcessamentoUtilizador
        {
            get { return base.refProcessamentoUtilizador; }
            set
            {
                base.refProcessamentoUtilizador = value;
                _processamentoUtilizador = null;
            }
        }
        /// <summary>
        /// Writes the base ref directly to bypass the cache-clearing override, then keeps the given
        /// instance, so no database read is needed; a null argument goes through the override
        /// instead and clears the cache.
        /// </summary>
        public void ForceProcessamentoUtilizador(ProcessamentoUtilizador procUt)
        {
            if (procUt == null)
            {
                refProcessamentoUtilizador = 0;
            }
            else
            {
                base.refProcessamentoUtilizador = procUt.ProcessamentoUtilizadorID;
                _processamentoUtilizador = procUt;
            }
        }
        #endregion

        #region Documento
        public Documento Documento
        {
            get { return GetDocumento(); }
            set { SetDocumento(value); }
        }
        private void SetDocumento(Documento value)
        {
            if (value == null) refDocumento= 0;
            else refDocumento = value.DocumentoID;
        }
        private Documento GetDocumento()
        {
            if (_documento != null) return _documento;
            _documento = new Documento(Database);
            if (!_documento.Select(refDocumento)) _documento = null;
            return _documento;
        }
        /// <summary>
        /// Stores the instance and sets the base ref from its ID property, bypassing the override
        /// so the cached instance survives.
        /// </summary>
        public void ForceDocumento(Documento doc)
        {            
            _documento = doc;
            if (doc == null) base.refDocumento = 0;
            else base.refDocumento = doc.ID;
         }
        public override long refDocumento
        {
            get { return base.refDocumento; }
            set
            {
                base.refDocumento = value;
                _documento = null;
            }
        }

        public string DocumentoNome {
            get
            {
                return GetDocumentoNome();
            }
        }

        private string GetDocumentoNome()
        {
            if (Documento == null) return "";
            return Documento.Descricao;
        }
        #endregion

        #region Terceiro

        /// <summary>
        /// This row's own third-party link, independent of the document's third party used by
        /// ClienteNome and ClienteCodigo.
        /// </summary>
        public QuabeLor.Business.Terceiros.Terceiro Terceiro
        {
            get { return GetTerceiro(); }
            set { SetTerceiro(value); }
        }
        private void SetTerceiro(QuabeLor.Business.Terceiros.Terceiro value)
        {
            if (value == null) refTerceiro = 0;
            else refTerceiro = value.TerceiroID;
        }

        private QuabeLor.Business.Terceiros.Terceiro GetTerceiro()
        {
            if (_terceiro != null) return _terceiro;
            _terceiro = new QuabeLor.Business.Terceiros.Terceiro(Database);
            if (!_terceiro.Select(refTerceiro)) _terceiro = null;
            return _terceiro;
        }
        public override long refTerceiro
        {
            get { return base.refTerceiro; }
            set
            {
                base.refTerceiro = value;
                _terceiro = null;
            }
        }
        #endregion

        /// <summary>
        /// Shallow copy: the clone shares the cached linked objects with the original until either
        /// one changes a ref.
        /// </summary>
        public ProcessamentoDocumento Clone()
        {
            return (ProcessamentoDocumento)this.MemberwiseClone();
        }
        /// <summary>
        /// Identity is the row ID only; no other field is compared.
        /// </summary>
        public bool Equals(ProcessamentoDocumento obj)
        {
            if (obj == null) return false;
            return (obj.ProcessamentoDocumentoID == ProcessamentoDocumentoID);
        }

        /// <summary>
        /// Deletes the linked document first, then soft-deletes this row by setting the deleted
        /// flag and updating it; the return value reflects only that update, not the document
        /// deletion.
        /// </summary>
        public override bool Delete()
        {
            if (!this.CanDelete()) return false;
            if (Documento != null)
                Documento.Delete();

            deleted = Deleteds.Deleted;
            return this.UpdateRow();           
        }

        #region [ Error Handling ]
        public enum Errors
        {
            none,
            ProcessamentoNull,
            TerceiroNull,
            DocumentoNotNull,
            ApagarDocumentoIntegrado
        };
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Maps errors to resource strings; values without a case, including none, give an empty
        /// string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.ProcessamentoNull:
                    return MioResources.Tem_de_escolher_um_processamento;
                case Errors.TerceiroNull:
                    return MioResources.Tem_de_escolher_um_utilizador;
                case Errors.DocumentoNotNull :
                    return MioResources.Tem_documento_em_aberto;
            }
            return "";
        }
        
        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }
        #endregion

        #region IDBEntity
        /// <summary>
        /// Resets the error, then checks the refs in order and keeps the first failure: with both
        /// refs at 0 the result is ProcessamentoNull, not TerceiroNull. The document ref is not
        /// checked.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && refProcessamentoUtilizador == 0) Error = Errors.ProcessamentoNull;
            if (NoError && refTerceiro == 0) Error = Errors.TerceiroNull;
            return NoError;
        }
        /// <summary>
        /// Always true, so the guard in Delete never stops it.
        /// </summary>
        public override bool CanDelete()
        {
            return true;
        }

        /// <summary>
        /// Returns a new instance of this item's list type.
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new ProcessamentoDocumentoList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
        #endregion



    }
    public class ProcessamentoDocumentoList : tblProcessamentoDocumentoList<ProcessamentoDocumento>
    {
        public ProcessamentoDocumentoList(Sige3Database db) : base(db) { }

        /// <summary>
        /// Factory the base list calls to build each item it loads.
        /// </summary>
        protected override ProcessamentoDocumento CreateItem(Sige3Database database)
        {
            return new ProcessamentoDocumento(database);
        }

        public ProcessamentoDocumentoList Clone()
        {
            return (ProcessamentoDocumentoList)MemberwiseClone();
        }

        public bool Contains(ProcessamentoDocumento item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Each SelectBy method clears the list first, so a null argument leaves it empty instead
        /// of keeping earlier rows.
        /// </summary>
        public void SelectByProcessamentoUtilizador(ProcessamentoUtilizador processamentoUtilizador)
        {
            this.Clear();
            if (processamentoUtilizador == null) return;
            SelectRowProcessamentoUtilizador(processamentoUtilizador.ProcessamentoUtilizadorID);
        }

        public void SelectByProcessamento(Processamento proc)
        {
            this.Clear();
            if (proc == null) return;
            SelectRowProcessamento(proc.ProcessamentoID);
        }

        public void SelectByDocumento(Documento documento)
        {
            this.Clear();
            if (documento == null) return;
            SelectRowDocumento(documento.DocumentoID);
        }

        public void SelectByTerceiro(QuabeLor.Business.Terceiros.Terceiro terceiro)
        {
            this.Clear();
            if (terceiro == null) return;
            SelectRowTerceiro(terceiro.TerceiroID);
        }

        /// <summary>
        /// Linear scan that stops at the first match: with IDs [7, 9, 9], ID 9 gives 1; no match
        /// gives -1.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int ret = -1;
            for (int i = 0; i < this.Count && ret == -1; i++)
                if (this[i].ProcessamentoDocumentoID == ID) ret = i;
            return ret;
        }

        public int IndexOf(ProcessamentoDocumento item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ProcessamentoDocumentoID);
        }

        /// <summary>
        /// Deletes all items and clears list.
        /// </summary>
        internal void DeleteAll()
        {
            // Walks backwards so RemoveAt never shifts an index still to be visited; each item
            // deletes its own document before it leaves the list.
            for (int i = this.Count -1;i>=0;i--)
            {
                this[i].Delete();
                this.RemoveAt(i);
            }            
        }

        internal static ProcessamentoDocumento GetByFactura(long p)
        {
            // Uses the application-wide database rather than a caller's, and returns the first row
            // matching the given key, or null when there is none.
            ProcessamentoDocumentoList list = new ProcessamentoDocumentoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectRowByFactura(p);
            if (list.Count == 0) return null;
            return list[0];
        }
    }
}
