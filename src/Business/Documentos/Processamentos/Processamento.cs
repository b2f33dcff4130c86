/*
 * Represents a processing record with soft-delete, a lazily loaded list of its per-user rows, and
 * error codes that turn into localized messages. Delete first runs CanDelete, which walks each
 * per-user row and its processed documents. The walk stops on the first one whose document is
 * integrated, and it can report progress through OnDeleteProgress. If the walk passes, the
 * per-user rows are deleted and this row is flagged as deleted. The Error field and the message
 * text are shared state. Both are reset by CanUpdate and CanDelete, and both are filled by
 * ErrorMsg(error).
 */
using System;
using System.Linq;

using QuabeLor.Business;
using QuabeLor.Sige3.Business;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;

using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Utilizadores;
using System.Windows.Forms;
using QuabeLor.Types;

namespace QuabeLor.Business.Documentos.Processamentos
{
    public class Processamento : tblProcessamento
    {
        /// <summary>
        /// Holds the text last built by ErrorMsg(error). TestePodeApagarProcessamento appends to
        /// it.
        /// </summary>
        private string _ErrorMessage;
        /// <summary>
        /// Cache for ProcessamentoUtilizadores. When it is null, the next read loads it from the
        /// database.
        /// </summary>
        private ProcessamentoUtilizadorList _processamentoUtilizadores;


        #region ErrosMessage

        public enum Errors
        {
            none,
            ProcessamentoDocumentosNotNull,
            ApagarProcessamentoDocumentoIntegrado
        }

        #endregion

        /// <summary>
        /// Last error code set by a Can* check or by ErrorMsg(error). NoError is true only while it
        /// is none.
        /// </summary>
        public Processamento.Errors Error;
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
            set { _ErrorMessage = value; }
        }

        /// <summary>
        /// Percentagem is an integer from 0 to 100. Fase and Message are display texts.
        /// </summary>
        public delegate void DeleteProgress(int Percentagem, string Fase, string Message);
        public event DeleteProgress OnDeleteProgress;

        /// <summary>
        /// New records start not deleted, not complete, and with Data, Inicio and Fim all set to
        /// the current MioTime.
        /// </summary>
        public Processamento(Sige3Database db)
            : base(db)
        {
            this.deleted = 0;
            this.UPD = QuabeLor.Types.MioTime.Now;
            this.USR = 0;
            this.PC = 0;

            this.Data = MioTime.Now;
            this.Inicio = MioTime.Now;
            this.Fim = MioTime.Now;
            this.Completo = false;
        }

        public string Nome
        {
            get { return GetNome(); }
        }
        /// <summary>
        /// Year and month from Data, joined by "/" with no zero padding, so month 3 shows as a
        /// single digit.
        /// </summary>
        private string GetNome()
        {
            return this.Data.Year.ToString() + "/" + this.Data.Month.ToString() ;
        }

        public ProcessamentoUtilizadorList ProcessamentoUtilizadores
        {
            get { return GetProcessamentoUtilizadores(); }
        }
        /// <summary>
        /// Loads the rows on first access and then returns the same cached list until
        /// RefreshProcessamentoUtilizadores clears it.
        /// </summary>
        private ProcessamentoUtilizadorList GetProcessamentoUtilizadores()
        {
            if (_processamentoUtilizadores != null)
                return _processamentoUtilizadores;

            _processamentoUtilizadores = new ProcessamentoUtilizadorList(this.Database);
            _processamentoUtilizadores.SelectByProcessamento(this);
            return _processamentoUtilizadores;
        }
        private void RefreshProcessamentoUtilizadores()
        {
            _processamentoUtilizadores = null;
        }


        #region Metodos Standard

        public Processamento Clone()
        {
            return (Processamento)this.MemberwiseClone();
        }

        /// <summary>
        /// Identity is by ProcessamentoID only, so two instances with different field values but
        /// the same ID compare equal.
        /// </summary>
        public bool Equals(Processamento obj)
        {
            if (obj == null)
                return false;

            return obj.ProcessamentoID == this.ProcessamentoID;
        }

        #endregion


        #region Metodos Processamento

        /// <summary>
        /// Soft delete: nothing runs unless CanDelete passes. The per-user rows are removed first,
        /// then the deleted flag is written through UpdateRow, whose result is returned.
        /// </summary>
        public override bool Delete()
        {
            if (!CanDelete())
                return false;
            if (ProcessamentoUtilizadores != null)
                ProcessamentoUtilizadores.DeleteAll();

            
            deleted = Deleteds.Deleted;
            return UpdateRow();
        }


        #endregion

        #region IBusinessError

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }
        /// <summary>
        /// Sets both Error and the stored message as a side effect. Codes without a case, including
        /// none, give an empty string.
        /// </summary>
        public string ErrorMsg(Processamento.Errors error)
        {
            Error = error;
            switch (error)
            {
                case Processamento.Errors.ProcessamentoDocumentosNotNull:
                    _ErrorMessage = MioResources.Tem_documentos_em_aberto;
                    return _ErrorMessage;

                case Processamento.Errors.ApagarProcessamentoDocumentoIntegrado:
                    _ErrorMessage = MioResources.TemDocIntegrados;
                    return _ErrorMessage;
            }

            _ErrorMessage =  "";
            return _ErrorMessage;
        }
        public override bool NoError
        {
            get { return (Error == Errors.none); }
        }

        #endregion

        #region IBusinessLogic

        /// <summary>
        /// No rule applies to updates, so this always clears Error and returns true.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }

 
        public override bool CanDelete()
        {
            Error = Errors.none;

            return TestePodeApagarProcessamento();
        }


        #endregion

        #region TestePodeApagarProcessamento
                
        /// <summary>
        /// For each per-user row, loads its documents and fails on the first document that is
        /// processed and has an integrated Documento. In that case the message gets the user and
        /// document names appended. Application.DoEvents keeps the UI responsive during long scans.
        /// Progress uses the loop index before the row is done, so with 5 rows the third row
        /// reports 2*100/5 = 40. Rows with no documents report nothing. An empty list passes at
        /// once.
        /// </summary>
        private bool TestePodeApagarProcessamento()
        {
            ProcessamentoUtilizadorList lista = GetProcessamentoUtilizadores();
            string sErro = "";
            for (int i = 0; i < lista.Count; i++)
            {
                ProcessamentoDocumentoList docList = new ProcessamentoDocumentoList(Sige3AppBase.Database);
                docList.SelectByProcessamentoUtilizador(lista[i]);

                for (int j = 0; j < docList.Count; j++)
                {
                    // Rebuilt for each document, so the progress message names the last document
                    // checked in this row.
                    sErro = MioResources.Utilizador + ": " + lista[i].Utilizador.Nome + "\n"
                                + MioResources.Documento + ":" + docList[j].DocumentoNome;

                    if (docList[j].Processado && docList[j].Documento != null && docList[j].Documento.Status == DocumentoStatus.Integrado)
                    {
                        ErrorMsg(Errors.ApagarProcessamentoDocumentoIntegrado);
                        this._ErrorMessage += "\n" + sErro;
                        return false;
                    }

                    Application.DoEvents();
                }

                if (OnDeleteProgress != null)
                    if (docList.Count > 0)
                        OnDeleteProgress(i * 100 / lista.Count, MioResources.Verificacao, sErro);
            }

            return true;
        }
        #endregion


        #region IDBEntityBase Members

        public override IDBEntityListBase GetListInstance()
        {
            return new ProcessamentoList(this.Database);
        }
        public override string DisplayName
        {
            get { return this.Nome; }
        }

        #endregion


        /// <summary>
        /// Asks the properties provider for the count of invoiced documents in this processing. A
        /// DBNull result counts as none, and otherwise any count above zero is true.
        /// </summary>
        public bool ExistsDocFacturado()
        {
           object o = this.Database.PropertiesProvider.ProcessamentoDocumento_NumeroFacturados(this.ID);
           if(o.GetType() == typeof(System.DBNull))
               return false;

           int i = (int)o;
           return i > 0;
        }
    }
}
