/*
 * A payment line of a document: the amount handed over, the change, the payment mode, and optional
 * cheque number, bank and plan. Related entities are loaded by id on access. Some are cached and
 * others are fetched on every read. For extorno documents, InsertNew and Update force
 * ValorEntregue negative.
 */
using System;
using System.Linq;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Types.Enums;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.ContasBancarias;
using QuabeLor.Business.Hardware.TerminaisTPA;
using QuabeLor.Business.Documentos.Recibos;
using QuabeLor.Business.Contabilidade;

namespace QuabeLor.Business.Documentos
{
    public class DocumentoPagamento : tblDocumentoPagamentos
    {
        /// <summary>
        /// Errors has only the none member, so validations always pass and ErrorMsg returns an
        /// empty string.
        /// </summary>
        Errors Error;
        /// <summary>
        /// In-memory value exposed through ValorPago, separate from ValorEntregue.
        /// </summary>
        private decimal _valorpago = 0;
        private ModoPagamento _Modo = null;
        /// <summary>
        /// Set to true in the constructor; nothing in this class changes it.
        /// </summary>
        public bool New{ get; set; }
        private Documento _Documento = null;

        private ContaBancaria _contaBancaria;

        public TerminalTPA terminalTPA{ get; private set; }

        public DocumentoPagamento(Sige3Database db) : base(db) {
            New = true;
        }

        #region Validations

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.none: break;
            }

            return "";
        }

        public decimal Maximo { get; set; }
        public override string NumeroCheque
        {
            get
            {
                return base.NumeroCheque;
            }
            set
            {
                base.NumeroCheque = value;
            }
        }

        /// <summary>
        /// MemberwiseClone is shallow, so the clone shares the cached mode, document and bank
        /// account objects.
        /// </summary>
        public DocumentoPagamento Clone()
        {
            return (DocumentoPagamento)MemberwiseClone();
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

        public enum Errors
        {
            none,
        }

        #endregion

        /// <summary>
        /// A year before 2000 counts as unset (e.g. a default DateTime in year 1) and is replaced
        /// with the current time.
        /// </summary>
        public override long Insert()
        {
            if (DataPagamento.Year < 2000) DataPagamento = Sige3AppBase.Now;

            return base.Insert();
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new DocumentoPagamentoList(Database);
        }

        public override string DisplayName {
            get {
                return "";
            }
        }

        public static DocumentoPagamento GetById(long id)
        {
            DocumentoPagamento p = new DocumentoPagamento(Sige3AppBase.Database);
            p.Select(id);
            return p;
        }

        /// <summary>
        /// Reads Documento, so it must resolve. For an extorno document, 30 is stored as -30, and
        /// -30 stays -30.
        /// </summary>
        public override bool Update() {
            if (this.Documento.IsTipoExtorno())
            {
                ValorEntregue = -Math.Abs(ValorEntregue);
            }
            return base.Update();
        }


        /// <summary>
        /// Builds and inserts one payment, adding it to doc.Pagamentos before the insert. The
        /// cheque number is kept only for a Cheque mode, and the amount becomes negative for
        /// extorno documents.
        /// </summary>
        public static void InsertNew(Documento doc, decimal valor, decimal troco, ModoPagamento modo, string NumeroCheque = "")
        {
            DocumentoPagamento pag = new DocumentoPagamento(Sige3AppBase.Database);
            pag.DataPagamento = Sige3AppBase.Now;
            pag.refDocumento = doc.ID;
            if (doc.IsTipoExtorno())
            {
                pag.ValorEntregue = -Math.Abs(valor);
            }
            else
            {
                pag.ValorEntregue = valor;
            }
            pag.Troco = troco;
            pag.refModoPagamento = modo.ID;
            if (modo.TipoEnum == ModoPagamentoTipos.Cheque)
                pag.NumeroCheque = NumeroCheque;

            doc.Pagamentos.Add(pag);
            pag.Insert();

        }

        #region Properties

        public decimal ValorPago
        {
            get
            {
                return _valorpago;
            }
            set
            {
                _valorpago = value;
            }
        }

        /// <summary>
        /// The getter loads the mode once by refModoPagamento. The setter needs a non-null value,
        /// and clears the cheque number and the bank whenever the new mode is not Cheque.
        /// </summary>
        public ModoPagamento Modo
        {
            get
            {
                if (_Modo == null) _Modo = ModoPagamento.GetById(refModoPagamento);
                return _Modo;
            }
            set
            {
                refModoPagamento = value.ID;
                _Modo = value;
                if (Modo == null || Modo.TipoEnum != ModoPagamentoTipos.Cheque)
                {
                    NumeroCheque = "";
                    refBanco = 0;
                }
            }
        }

        /// <summary>
        /// The setter changes only refDocumento and leaves _Documento as it was, so a document
        /// already loaded keeps being returned.
        /// </summary>
        public Documento Documento
        {
            get
            {
                if (_Documento == null) _Documento = Documento.GetByID(Sige3AppBase.Database, refDocumento);
                return _Documento;
            }
            set
            {
                refDocumento = value.DocumentoID;
            }
        }

        /// <summary>
        /// Looks up the bank on every read, so BancoNome runs the lookup twice.
        /// </summary>
        public Banco banco{
            get {
                return Banco.GetById(this.refBanco);
            }
            set {
                refBanco = value.ID;
            }
        }

        public string BancoNome
        {
            get
            {
                return banco != null ? banco.Nome : "";
            }
        }
        /// <summary>
        /// Clearing the cache forces the mode to be reloaded on each call.
        /// </summary>
        public string ModoAsString
        {
            get
            {
                _Modo = null;
                return Modo != null ? Modo.Nome : "";
            }
        }

        /// <summary>
        /// The absolute value is shown, so a negative extorno amount appears positive.
        /// </summary>
        public string ValorAsString
        {
            get
            {
                return Math.Abs(ValorEntregue).MoneyToStr();
            }
        }

        /// <summary>
        /// Net amount, e.g. 50 delivered with 5 change gives 45.
        /// </summary>
        public decimal Total
        {
            get
            {
                return ValorEntregue - Troco;
            }
        }
        public string TotalAsString
        {
            get
            {
                return Total.MoneyToStr();
            }
        }

        /// <summary>
        /// Fetched on every read; PlanoNome and PlanoCodigo each query it up to twice.
        /// </summary>
        public QuabeLor.Business.Planos.Plano Plano { get { return QuabeLor.Business.Planos.Plano.GetByID(Database, refPlano); } }

        public string PlanoNome { 
            get { 
                if(Plano == null) return "";

                return Plano.Nome;
            } 
        }
        public string PlanoCodigo { 
            get { 
                if(Plano == null) return "";

                return Plano.Codigo;
            } 
        }

        public bool BloquearAlteracao { get; set; }

        public DocumentoPagamentoList AsList()
        {
            DocumentoPagamentoList l = new DocumentoPagamentoList(Sige3AppBase.Database);
            l.Add(this);
            return l;
        }

        /// <summary>
        /// Loaded by refPlano and then cached. A null result is not cached, so it is looked up
        /// again on the next read.
        /// </summary>
        public ContaBancaria ContaBancaria { get { 
                if(_contaBancaria == null) _contaBancaria = ContaBancaria.GetByrefPlano(refPlano);

                return _contaBancaria;
            }}
        #endregion
    }
}
