/*
 * Represents one user's entry within a processing run, built on tblProcessamentoUtilizador. The
 * run and the user are linked by a ref plus a lazily loaded cache, the same pattern as the
 * document entries: setters clear the cache, and Force methods fill it without a query. Its
 * ProcessamentoDocumento children are loaded once on demand into Documentos, and deleting the
 * entry deletes each child, which in turn deletes its document. It also gathers distinct period
 * names from UtilizadorAvenca records and builds a sentence from them for the document.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos.Processamentos
{
    public class ProcessamentoUtilizador: tblProcessamentoUtilizador
    {
        private Processamento _processamento;
        private Utilizadores.Utilizador _utilizador;
        private ProcessamentoDocumentoList _documentos;

        /// <summary>
        /// Set once Documentos has been filled, either by the query in GetDocumentos or by
        /// ForceDocumentos; while it is false, the next read replaces _documentos.
        /// </summary>
        private bool Loaded;

        public ProcessamentoUtilizador.Errors Error;
        /// <summary>
        /// Starts with Processado true and an empty document list on the application-wide database;
        /// that list is replaced on the first Documentos read unless ForceDocumentos runs first.
        /// </summary>
        public ProcessamentoUtilizador(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            refProcessamento = 0;
            refUtilizador = 0;
            ErrorMessage = "";
            Processado = true;
            _documentos = new ProcessamentoDocumentoList(Sige3AppBase.Database);
        }

        #region Processamento
        public Processamento Processamento
        {
            get { return GetProcessamento(); }
            set { SetProcessamento(value); }
        }
        private Processamento GetProcessamento()
        {
            if (_processamento != null) return _processamento;
            _processamento = new Processamento(Database);
            if (!_processamento.Select(refProcessamento)) _processamento = null;
            return _processamento;
        }
        private void SetProcessamento(Processamento value)
        {
            if (value == null) refProcessamento = 0;
            else refProcessamento = value.ProcessamentoID;
        }
        /// <summary>
        /// Sets the base ref from the instance's ID property, skipping the cache-clearing override
        /// so the passed object is kept.
        /// </summary>
        public void ForceProcessamento(Processamento processamento)
        {
            _processamento = processamento;
            if (processamento == null) base.refProcessamento = 0;
            else base.refProcessamento = processamento.ID;
        }
        public override long refProcessamento
        {
            get { return base.refProcessamento; }
            set
            {
                base.refProcessamento = value;
                _processamento = null;
            }
        }

        /// <summary>
        /// The user's Processo value as text; empty if the user cannot be loaded.
        /// </summary>
        public string Processo
        {
            get
            {
                if (Utilizador == null) return "";
                return Utilizador.Processo.ToString();
            }
        }

        public string UtilizadorNome
        {
            get
            {
                return Utilizador == null?"":Utilizador.NomeCompleto;
            }
        }

        #endregion

        #region Utilizador

        public Utilizadores.Utilizador Utilizador
        {
            get { return GetUtilizador(); }
            set { SetUtilizador(value); }
        }

        private Utilizadores.Utilizador GetUtilizador()
        {
            if (_utilizador != null) return _utilizador;
            _utilizador = new Utilizadores.Utilizador(Database);
            if (!_utilizador.Select(refUtilizador)) _utilizador = null;
            return _utilizador;
        }
        private void SetUtilizador(Utilizadores.Utilizador value)
        {
            if (value == null) refUtilizador = 0;
            else refUtilizador = value.UtilizadorID;
        }
        /// <summary>
        /// Keeps the given user and writes the base ref directly, so the cached user is not
        /// cleared.
        /// </summary>
        public void ForceUtilizador(Utilizadores.Utilizador ut)
        {
            _utilizador = ut;
            if (ut == null) base.refUtilizador = 0;
            else base.refUtilizador = ut.UtilizadorID;
        }

        public override long refUtilizador
        {
            get { return base.refUtilizador; }
            set
            {
                base.refUtilizador = value;
                _utilizador = null;
            }
        }

        #endregion

        #region Documentos
        public ProcessamentoDocumentoList Documentos
        {
            get { return GetDocumentos(); }
        }
        /// <summary>
        /// Queries by this entry's ID on first access only; after that the same list is returned
        /// and later database changes are not reflected.
        /// </summary>
        private ProcessamentoDocumentoList GetDocumentos()
        {
            if (!Loaded)
            {
                _documentos = new ProcessamentoDocumentoList(Database);
                _documentos.SelectByProcessamentoUtilizador(this);
                Loaded = true;
            }
            return _documentos;
        }

        /// <summary>
        /// Marks the list as loaded without querying, so the list in memory is used as is; an
        /// existing list is kept, not cleared.
        /// </summary>
        public void ForceDocumentos()
        {
            if (_documentos == null) _documentos = new ProcessamentoDocumentoList(Database);
            Loaded = true;
        }

        /// <summary>
        /// Shallow copy: the clone shares the same document list, cached objects and Loaded state.
        /// </summary>
        public ProcessamentoUtilizador Clone()
        {
            return (ProcessamentoUtilizador)this.MemberwiseClone();
        }
        #endregion

        public bool Equals(ProcessamentoUtilizador obj)
        {
            if (obj == null) return false;
            return (obj.ProcessamentoUtilizadorID == ProcessamentoUtilizadorID);
        }

        /// <summary>
        /// Reading Documentos may first load the children; each child is deleted, taking its
        /// document with it, and removed before this row is soft-deleted; the return value reflects
        /// only this row's update.
        /// </summary>
        public override bool Delete()
        {
            if (!this.CanDelete()) return false;
            if (Documentos != null)
                Documentos.DeleteAll();

            deleted = Deleteds.Deleted;
            return this.UpdateRow();           
        }

        #region [ Error Handling ]
        public enum Errors
        {
            none,
            ProcessamentoNull,
            UtilizadorNull,
            DocumentosNotNull
        };
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Maps errors to resource strings; none gives an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.ProcessamentoNull:
                    return MioResources.Tem_de_escolher_um_processamento;
                case Errors.UtilizadorNull:
                    return MioResources.Tem_de_escolher_um_utilizador;
                case Errors.DocumentosNotNull :
                    return MioResources.Tem_documentos_em_aberto;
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
        /// Resets the error and keeps the first failing check: with both refs at 0 the result is
        /// ProcessamentoNull.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && refProcessamento==0) Error = Errors.ProcessamentoNull;
            if (NoError && refUtilizador==0) Error = Errors.UtilizadorNull;
            return NoError;
        }
        public override bool CanDelete()
        {
            return true;
        }

        /// <summary>
        /// Returns a new instance of this item's list type.
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new ProcessamentoUtilizadorList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
        #endregion

        /// <summary>
        /// Distinct period names gathered by AddPeriodicidades; created empty on first read.
        /// </summary>
        private List<string> _listaperiodicidades;

        public List<string> ListaPeriodicidades
        {
            get
            {
                if (_listaperiodicidades != null) return _listaperiodicidades;
                _listaperiodicidades = new List<string>();
                return _listaperiodicidades;
            }
        }

        /// <summary>
        /// Merges the names from ua.GetMeses(data), keeping first-seen order and skipping names
        /// already present: an existing [A] plus [A, B] gives [A, B].
        /// </summary>
        internal void AddPeriodicidades(Utilizadores.Avencas.UtilizadorAvenca ua,DateTime data)
        {
            List<string> ls = ua.GetMeses(data);
            for (int i = 0; i < ls.Count; i++)
            {
                if (!ExisteNome(ListaPeriodicidades, ls[i]))                    
                    ListaPeriodicidades.Add(ls[i]);
            }
                
        }

        /// <summary>
        /// Exact, case-sensitive string comparison.
        /// </summary>
        private bool ExisteNome(List<string> ls, string nome)
        {
            for (int i = 0; i < ls.Count; i++)
            {               
                if(ls[i] == nome) return true;
            }
            return false;
        }
        internal string GetNomesPeriodicidades()
        {
            // Returns empty for one specific licence system ID; otherwise the names are joined
            // with commas.
            if (Licences.Licenca.SYSID == "EFANORBA") return "";
            
            string ret = "";
            for (int i = 0; i < ListaPeriodicidades.Count; i++)
            {
                if (ret != "")
                    ret += ",";
                ret += ListaPeriodicidades[i];
            }
            // Only two or more names produce a sentence: [A, B] gives the fixed prefix, the
            // GetDetalhes wording, then ": A,B"; zero or one name gives an empty string.
            if (ListaPeriodicidades.Count <= 1) return "";
            return  "O documento é referente " + GetDetalhes() + ": " + ret;
        }

        /// <summary>
        /// Singular wording for exactly one name, plural otherwise.
        /// </summary>
        private string GetDetalhes()
        {
            if (ListaPeriodicidades.Count == 1)
                return "ao mês de";
            return "aos meses de";               
        }

        /// <summary>
        /// Walks backwards so RemoveAt does not skip entries; removes each child whose document has
        /// only text lines from the in-memory list, without deleting it from the database. Reading
        /// Documentos may trigger the first load.
        /// </summary>
        internal void ClearEmpty()
        {
            for (int i = Documentos.Count-1; i >= 0; i--)
            {
                if (Documentos[i].Documento.SoTemLinhasTexto())
                    Documentos.RemoveAt(i);
            }
        }
    }

    public class ProcessamentoUtilizadorList : tblProcessamentoUtilizadorList<ProcessamentoUtilizador>
    {
        public ProcessamentoUtilizadorList(Sige3Database db) : base(db) { }

        /// <summary>
        /// Factory the base list calls to build each item it loads.
        /// </summary>
        protected override ProcessamentoUtilizador CreateItem(Sige3Database database)
        {
            return new ProcessamentoUtilizador(database);
        }

        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }

        /// <summary>
        /// Copies the item references into a new List&lt;object&gt;.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> ret = new List<object>();
            for (int i = 0; i < this.Count; i++)
                ret.Add(this[i]);
            return ret;
        }

        public ProcessamentoUtilizadorList Clone()
        {
            return (ProcessamentoUtilizadorList)MemberwiseClone();
        }

        public bool Contains(ProcessamentoUtilizador item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Clears first; a null argument leaves the list empty.
        /// </summary>
        public void SelectByProcessamento(Processamento processamento)
        {
            this.Clear();
            if (processamento == null) return;
            SelectRowByProcessamento(processamento.ProcessamentoID);
        }

        public void SelectByUtilizador(Utilizadores.Utilizador ut)
        {
            this.Clear();
            if (ut == null) return;
            SelectRowByUtilizador(ut.UtilizadorID);
        }

        /// <summary>
        /// Linear scan returning the first matching index, or -1 when no item has that ID.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int ret = -1;
            for (int i = 0; i < this.Count && ret == -1; i++)
                if (this[i].ProcessamentoUtilizadorID == ID) ret = i;
            return ret;
        }

        public int IndexOf(ProcessamentoUtilizador item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ProcessamentoUtilizadorID);
        }

        internal void DeleteAll()
        {
            // Backwards so removal does not disturb indices still to be visited; each Delete
            // cascades to that entry's documents.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                this[i].Delete();
                this.RemoveAt(i);
            }   
        }
    }
}
