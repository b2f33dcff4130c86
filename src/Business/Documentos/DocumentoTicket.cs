/*
 * A ticket tied to a document, settled through Liquidar, which posts the ticket total and each
 * payment to plan accounts in one transaction. Document and payments load lazily and are cached.
 * Pagamentos can be replaced before settling, and the payments in it are inserted as part of
 * settlement.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Data;
using QuabeLor.Types;

namespace QuabeLor.Business.Documentos
{
    public class DocumentoTicket : tblDocumentoTicket
    {
        public new enum Errors
        {
            none
        }

        private Documento _doc;
        
        public DocumentoTicket(Sige3Database db)
            : base(db)
        {
            
        }
		public Documento Documento
		{
			get
			{
				if (_doc != null)
					return _doc;
                _doc = Documentos.Documento.GetByID(this.Database, this.refDocumento);
				return _doc;
			}
		}
        DocumentoPagamentoTicketList _Pagamentos;

        /// <summary>
        /// Loads the stored payments on first read. The setter replaces the list that Liquidar
        /// posts and inserts.
        /// </summary>
        public DocumentoPagamentoTicketList Pagamentos
        {
            get
            {
                if (_Pagamentos == null)
                    _Pagamentos = DocumentoPagamentoTicketList.GetByDocumento(this);
                return _Pagamentos;
            }
            set { _Pagamentos = value; }
        }

        public string Estado
        {
            get { 
                // Maps Liquidado to the Liquidados or Por_Liquidar filter value and returns that
                // value's text.
                DocumentoTicketFiltro dtf = DocumentoTicketFiltro.Todos;
                if (Liquidado) dtf = DocumentoTicketFiltro.Liquidados; else dtf = DocumentoTicketFiltro.Por_Liquidar;
                return EnumT.ToString(dtf); }
        }

        public string Descricao
        {
            get
            {
                if (Documento == null) return "";
                return Documento.Descricao;
            }
        }

        public decimal Total
        {
            get
            {
                if (Documento==null) return 0;
                return Documento.Total;
            }
        }

        private Errors Error = Errors.none;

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
        public DocumentoTicket Clone()
        {
            return (DocumentoTicket)this.MemberwiseClone();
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
            return new DocumentoTicketList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
        #endregion

        #region Static Members
        public static DocumentoTicket GetById(long id)
        {
            DocumentoTicket o = new DocumentoTicket(Sige3AppBase.Database);
            o.Select(id);
            return o;
        }
        #endregion

        /// <summary>
        /// Returns false without changes when no ticket plan is configured. Total 50 with one
        /// payment of 60 and change 10 posts -50 to the ticket plan and +50 to the payment's plan.
        /// If Update succeeds, the payments are inserted and the transaction is committed; if it
        /// fails or anything throws, it is rolled back.
        /// </summary>
        public bool Liquidar(long opid)
        {
            
            if (MioApplication.SIGE.Facturacao.Params.PlanoTicket == null) return false;
            Database.StartTransactionIfStartedByMe(true);  
            try
            {
                QuabeLor.Business.Planos.Plano plano = MioApplication.SIGE.Facturacao.Params.PlanoTicket;
                plano.AddCC(MioResources.Ticket + " " + ID.ToString(), -this.Total, Sige3AppBase.Now);
                foreach (DocumentoPagamentoTicket dpt in this.Pagamentos)
                {
                    // The amount posted is net of change (ValorEntregue - Troco).
                    dpt.Plano.AddCC(MioResources.Ticket + " " + ID.ToString(), dpt.Total, Sige3AppBase.Now);
                }
                this.refOperador = opid;
                this.Data = Sige3AppBase.Now;
                this.Liquidado = true;
                bool b = this.Update();
                if (b)
                {
                    this.Pagamentos.InsertTodos();
                    Database.CommitIfStartedByMe(true);
                }
                else
                    Database.RollbackIfStartedByMe(true);
                return b;
            }
            catch
            {
                Database.RollbackIfStartedByMe(true);
                return false;
            }
        }

        /// <summary>
        /// Returns true without inserting when the document already has a ticket. Otherwise it
        /// inserts an unsettled ticket carrying the document's operator.
        /// </summary>
        internal static bool InsertDoc(Documento doc, decimal p)
        {
            if (DocumentoTicketList.GetByDocumento(doc.ID) != null) return true;
            DocumentoTicket dt = new DocumentoTicket(Sige3AppBase.Database);
            dt.refDocumento = doc.ID;
            dt.Liquidado = false;
            dt.refOperador = doc.refOperador;
            return (dt.Insert() > 0);
            
        }

        /// <summary>
        /// Unlike GetById, this returns null when no row is selected.
        /// </summary>
        internal static DocumentoTicket GetByID(Sige3Database db, long p)
        {
            DocumentoTicket dt = new DocumentoTicket(db);
            if (dt.Select(p)==false) return null;
            return dt;
        }

        public QuabeLor.Business.Config.RedeSIGE.Postos.Posto Posto
        {
            get
            {
                if (Documento == null) return null;
                else return Documento.Posto;
            }
        }

        public override bool Delete()
        {
            return base.Delete();
        }

        public override long Insert()
        {
            return base.Insert();
        }

    }
}
