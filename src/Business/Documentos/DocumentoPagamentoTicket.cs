/*
 * A payment against a ticket, tied to a payment mode, an optional bank and a plan. InsertNew
 * records a payment and adds it to the ticket's in-memory Pagamentos list as well. The Modo setter
 * keeps cheque data only for deferred modes. Related objects load lazily: Modo and Documento are
 * cached, while banco and Plano query on every read.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Planos;
using QuabeLor.Sige3.Business;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Types.Enums;
using QuabeLor.Business.Hardware.TerminaisTPA;

namespace QuabeLor.Business.Documentos
{
	public class DocumentoPagamentoTicket : tblDocumentoPagamentosTicket
	{
        public new enum Errors
        {
            none
        }
        private Errors Error = Errors.none;

        public bool New { get; set; }
        /// <summary>
        /// New starts as true for every constructed instance, including rows later filled by
        /// Select.
        /// </summary>
        public DocumentoPagamentoTicket(Sige3Database db)
            : base(db)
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
        /// Backs ValorPago, an in-memory amount separate from ValorEntregue.
        /// </summary>
        private decimal _valorpago = 0;
        public decimal Maximo { get; set; }
        public override string NumeroCheque
        {
            get { return base.NumeroCheque; }
            set { base.NumeroCheque = value; }
        }
        /// <summary>
        /// A shallow copy, so the clone shares cached objects such as _Modo and _Documento.
        /// </summary>
        public DocumentoPagamentoTicket Clone()
        {
            return (DocumentoPagamentoTicket)this.MemberwiseClone();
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

        public override long Insert()
        {
            // An unset date (year 1) or any year before 2000 is replaced with the current time.
            if (DataPagamento.Year<2000) DataPagamento = Sige3AppBase.Now;
            return base.Insert();
        }

		public override IDBEntityListBase GetListInstance()
		{
			return new DocumentoPagamentoTicketList(Database);
		}


		public override string DisplayName
		{
			get { return ""; }
		}
        #endregion

		#region Static Members
		public static DocumentoPagamentoTicket GetById(long id)
		{
            DocumentoPagamentoTicket o = new DocumentoPagamentoTicket(Sige3AppBase.Database);
			o.Select(id);
			return o;
		}
        #endregion

        /// <summary>
        /// The cheque number is kept only for deferred modes. The payment is added to
        /// doc.Pagamentos, which loads from the database first if it was not yet loaded, and then
        /// inserted.
        /// </summary>
        public static void InsertNew(DocumentoTicket doc, decimal valor, decimal troco, ModoPagamento modo,string NumeroCheque="")
        {
            DocumentoPagamentoTicket novoPag = new DocumentoPagamentoTicket(Sige3AppBase.Database);
            novoPag.DataPagamento = Sige3AppBase.Now;
            novoPag.refDocumentoTicket = doc.ID;
            novoPag.ValorEntregue = valor;
            novoPag.Troco = troco;
            novoPag.refModoPagamento = modo.ID;
            if (modo.TipoEnum == ModoPagamentoTipos.Diferido) novoPag.NumeroCheque = NumeroCheque;
            doc.Pagamentos.Add(novoPag);

            novoPag.Insert();
            
        }
        #region HELPER
        public decimal ValorPago
        {
            get { return _valorpago; }
            set
            {
                _valorpago = value;
            }
        }

        private ModoPagamento _Modo;
        public ModoPagamento Modo
        {
            get
            {
                if (_Modo == null) _Modo = ModoPagamento.GetById(refModoPagamento);
                return _Modo;
            }
            set
            {
                // Clearing the cache makes the check below reload the new mode. A null or
                // non-deferred mode clears the cheque number and the bank, and value must not be
                // null.
                refModoPagamento = value.ID;
                _Modo = null;
                if ((Modo == null) || (!(Modo.TipoEnum == ModoPagamentoTipos.Diferido)))
                {
                    NumeroCheque = "";
                    refBanco = 0;                    
                }
                
            }
        }
        private DocumentoTicket _Documento;
        public DocumentoTicket Documento
        {
            get
            {
                if (_Documento == null) _Documento = DocumentoTicket.GetByID(Sige3AppBase.Database,refDocumentoTicket);
                return _Documento;
            }
            set
            {
                refDocumentoTicket = value.ID;
            }
        }
        public Banco banco
        {
            // Each read loads every bank to find this ID, so BancoNome does that search twice.
            get { return Banco.GetById(refBanco); }
            set { refBanco = value.ID; }
        }
        public string BancoNome
        {
            get
            {
                return (banco!=null)? banco.Nome: "";
            }
            
        }
        public string ModoAsString
        {
            get
            {
                // Drops the cached mode so the name always reflects the current refModoPagamento.
                this._Modo = null;
                return (Modo != null) ? Modo.Nome : "";
            }
        }
        public string ValorAsString
        {
            // Shows the delivered amount without its sign: -20 and 20 format the same.
            get { return MioConv.MoneyToStr(Math.Abs(ValorEntregue)); }
        }
        public decimal Total
        {
            // The net amount kept. For example, 60 delivered with 10 change gives 50.
            get { return ValorEntregue - Troco; }
        }
        public string TotalAsString
        {
            get
            {
                return MioConv.MoneyToStr(Total);
            }
        }
        public TerminalTPA terminalTPA { get; private set; }

        public Plano Plano
        {
            get
            {
                // Loads the plan from the database on every access.
                return Plano.GetByID(this.Database, this.refPlano);
            }
        }
        #endregion
	}
}
