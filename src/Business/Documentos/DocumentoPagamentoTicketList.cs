/*
 * Lists of ticket payments with bulk operations used when a ticket is saved or settled.
 * InsertOrUpdate syncs the stored rows to a ticket's payment list. InsertTodos and DeleteAll act
 * on each loaded item in turn.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos
{
	public class DocumentoPagamentoTicketList : tblDocumentoPagamentosTicketList<DocumentoPagamentoTicket>
	{
		// CONSTRUCTORS
		public DocumentoPagamentoTicketList(Sige3Database db)
			: base(db)
		{ }

		// ABSTRACT METHODS IMPLEMENTATION
		protected override DocumentoPagamentoTicket CreateItem(Sige3Database database)
		{
			return new DocumentoPagamentoTicket(database);
		}
        #region Static Methods
        public static DocumentoPagamentoTicketList GetAll()
		{
            DocumentoPagamentoTicketList list = new DocumentoPagamentoTicketList(Sige3AppBase.Database);
			list.SelectAll();
			return list;
		}
        public static DocumentoPagamentoTicketList GetByDocumento(DocumentoTicket documento)
        {
            DocumentoPagamentoTicketList list = new DocumentoPagamentoTicketList(Sige3AppBase.Database);
            // The documento argument must not be null.
            list.SelectByrefDocumentoTicket(documento.ID);
            return list;
        }
        public static DocumentoPagamentoTicketList GetByModoPagamento(ModoPagamento modo)
        {
            DocumentoPagamentoTicketList list = new DocumentoPagamentoTicketList(Sige3AppBase.Database);
            list.SelectByrefModoPagamento(modo.ID);
            return list;
        }
        #endregion

        /// <summary>
        /// First deletes stored rows whose ID is absent from d.Pagamentos. Then it links each item
        /// in this list to d and updates or inserts it. Stored IDs 1,2,3 with d.Pagamentos holding
        /// 1 and 3 delete row 2.
        /// </summary>
        public void InsertOrUpdate(DocumentoTicket d)
        {
            DocumentoPagamentoTicketList pagamentos = new DocumentoPagamentoTicketList(Sige3AppBase.Database);
            pagamentos.SelectByrefDocumentoTicket(d.ID);
            foreach (DocumentoPagamentoTicket dp in pagamentos)
                if (d.Pagamentos.FindIndex(delegate(DocumentoPagamentoTicket p) { return p.ID == dp.ID; }) == -1)
                    dp.Delete();

            for (int i = 0; i < this.Count; i++)
            {
                this[i].refDocumentoTicket = d.ID;
                this[i].UpdateOrInsert();
            }
            
        }

        internal void DeleteAll()
        {
            for (int i = 0; i < this.Count; i++)
            {
                this[i].Delete();
            }
        }
        /// <summary>
        /// Calls Insert on every item, whatever its state, and ignores the return values.
        /// </summary>
        internal void InsertTodos()
        {
            for (int i = 0; i < this.Count; i++)
            {
                this[i].Insert();
            }
        }
    }
}
