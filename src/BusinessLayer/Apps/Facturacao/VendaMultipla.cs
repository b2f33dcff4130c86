/*
 * Creates one sales document per user from a shared product list. Callers set TipoDocumento, then
 * Serie, Data and DataVencimento, fill Produtos and Utilizadores, and call Processar. Processar
 * checks the setup, then builds and inserts each user's document in list order, raising OnProgress
 * before each one. It stops at the first failure. Setup failures are reported through OnError and
 * make it return false. Because the next-user index moves only past successful users, calling
 * Processar again after a failure resumes at the user that failed. After a full pass that
 * succeeds, it reports Já_processado.
 */
using System;

using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.BusinessLayer.Apps.Facturacao
{
    public class VendaMultipla
    {
        #region ClassManager

        public VendaMultipla(Sige3Database database)
        {
            this._database = database;
        }

        #endregion

        #region Propereties

        #region Database

        Sige3Database _database;
        public Sige3Database Database
        {
            get { return this._database; }
        }

        #endregion

        #region TipoDocumento

        TipoDocumento _tipoDocumento;
        public TipoDocumento TipoDocumento
        {
            get { return this._tipoDocumento; }
            set { this.SetTipoDocumento(value); }
        }

        /// <summary>
        /// Assigning a different type clears Serie, so Serie must be set after TipoDocumento or
        /// Processar reports Série_desconhecida.
        /// </summary>
        private void SetTipoDocumento(TipoDocumento value)
        {
            if (this._tipoDocumento != value)
            {
                this._tipoDocumento = value;
                this._serie = null;
            }
        }

        #endregion

        #region Serie

        TipoDocumentoSerie _serie;
        public TipoDocumentoSerie Serie
        {
            get { return _serie; }
            set { this.SetSerie(value); }
        }

        private void SetSerie(TipoDocumentoSerie value)
        {
            this._serie = value;
        }

        #endregion

        #region Data

        DateTime _data;
        public DateTime Data
        {
            get { return _data; }
            set { _data = value; }
        }

        #endregion

        #region DataVencimento

        DateTime _dataVencimento;
        public DateTime DataVencimento
        {
            get { return _dataVencimento; }
            set { _dataVencimento = value; }
        }

        #endregion

        #region Produtos

        VendaMultiplaProdutos _produtos;
        public VendaMultiplaProdutos Produtos
        {
            get { return this.GetProdutos(); }
        }

        /// <summary>
        /// Created on first access and bound to this batch, so the same collection is returned
        /// afterwards.
        /// </summary>
        private VendaMultiplaProdutos GetProdutos()
        {
            if (_produtos != null)
                return _produtos;

            _produtos = new VendaMultiplaProdutos(this);
            return _produtos;
        }

        #endregion

        #region Utilizadores

        UtilizadorList _utilizadores;
        public UtilizadorList Utilizadores
        {
            get { return this.GetUtilizadores(); }
            // The setter replaces the list. The getter creates an empty one only if none exists
            // yet.
            set { this._utilizadores = value; }
        }

        private UtilizadorList GetUtilizadores()
        {
            if (_utilizadores != null)
                return _utilizadores;

            _utilizadores = new UtilizadorList(this.Database);
            return _utilizadores;
        }

        #endregion


        #endregion

        #region Processar

        /// <summary>
        /// Set only when a pass reaches the end with every user succeeding.
        /// </summary>
        bool _jaProcessado;
        /// <summary>
        /// Index of the next user to process. It keeps its value across calls, which is what lets a
        /// later call resume.
        /// </summary>
        int _proximoUtilizador;
        public bool Processar(bool TransStart)
        {
            if (this._jaProcessado)
                return this.Error(ErrorsVendaMultipla.Já_processado);

            if (this.Utilizadores.Count == 0)
                return this.Error(ErrorsVendaMultipla.Lista_utilizadores_vazia);
            if (this.Produtos.Count == 0)
                return this.Error(ErrorsVendaMultipla.Lista_produtos_vazia);

            if (this._tipoDocumento == null)
                return this.Error(ErrorsVendaMultipla.Tipo_Documento_desconhecido);
            if (this._serie == null)
                return this.Error(ErrorsVendaMultipla.Série_desconhecida);

            // The series must belong to the chosen document type, compared by TipoDocumentoID.
            if (this._serie.TipoDocumento.TipoDocumentoID != this._tipoDocumento.TipoDocumentoID)
                return this.Error(ErrorsVendaMultipla.Série_não_é_deste_tipo_Documento);

            bool ok = true;

            for (int n = this._proximoUtilizador; n < this.Utilizadores.Count && ok; n++)
            {
                // Percent counts the user being started. For example, index 1 of 4 users gives 100
                // × 2 / 4 = 50.
                this.EventProgress((int)(((double)(100 * (n + 1)))/((double)this.Utilizadores.Count)));
                ok = this.ProcessarUtilizador(TransStart, this.Utilizadores[n]);
                // The loop condition checks ok, so the first failure ends the pass and leaves
                // _proximoUtilizador at the failed user.
                if (ok)
                    this._proximoUtilizador = n + 1;
            }

            this._jaProcessado = ok;
            return ok;

        }

        /// <summary>
        /// Builds the document header from the batch settings and the user, a line for each product
        /// at the user's price, and returns the result of InsertAndIntegrate.
        /// </summary>
        private bool ProcessarUtilizador(bool TransStart, Utilizador utilizador)
        {
            Documento doc = new Documento(this.Database);
            doc.Serie = this._serie;
            doc.Data = this.Data;
            doc.DataVencimento = this.DataVencimento;
            doc.Utilizador = utilizador;
            doc.Conta = utilizador.Conta;
            doc.Nome = utilizador.Nome;
            // The price is resolved for the document's account, the user and the user's class, so
            // each user's document can carry different prices.
            foreach (VendaMultiplaProduto p in this.Produtos)
                doc.Linhas.AddNormal(p.Produto, p.Quantidade, p.Produto.GetPrecoProduto(doc.Conta, utilizador, utilizador.refUtilizadorClasse));

            bool ok = true;

            if (ok)
            {
                // The insert result decides success. A false here stops Processar's loop.
                ok = doc.InsertAndIntegrate(TransStart, null, null).IsOk();
            }
            return ok;
        }

        #endregion

        #region Events Handlers

        #region OnProgress

        public event EventVendaMultiplaProgress OnProgress
        {
            add { _onProgress += value; }
            remove { _onProgress -= value; }
        }

        EventVendaMultiplaProgress _onProgress;

        /// <summary>
        /// Raised only when a handler is attached.
        /// </summary>
        void EventProgress(int percent)
        {
            if (this._onProgress != null)
                this._onProgress(percent);
        }

        #endregion

        #region OnError

        public event EventVendaMultiplaError OnError
        {
            add { _onError += value; }
            remove { _onError -= value; }
        }

        EventVendaMultiplaError _onError;

        /// <summary>
        /// Always returns false, so validation steps can hand back its result directly.
        /// </summary>
        bool Error(ErrorsVendaMultipla erro)
        {
            if (this._onError != null)
                this._onError(erro);

            return false;
        }

        #endregion

        #endregion
    }
}
