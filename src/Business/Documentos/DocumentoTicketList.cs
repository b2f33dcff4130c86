/*
 * Lists of tickets, with filters by settlement state and by document.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos
{
	public class DocumentoTicketList : tblDocumentoTicketList<DocumentoTicket>
	{
		// CONSTRUCTORS
		public DocumentoTicketList(Sige3Database db)
			: base(db)
		{ }

		// ABSTRACT METHODS IMPLEMENTATION
		protected override DocumentoTicket CreateItem(Sige3Database database)
		{
			return new DocumentoTicket(database);
		}

        public static DocumentoTicketList GetAll()
		{
            DocumentoTicketList list = new DocumentoTicketList(Sige3AppBase.Database);
			list.SelectAll();
			return list;
		}

        public static DocumentoTicketList GetByEstado(DocumentoTicketFiltro? filtro)
        {
            if (filtro == null) return new DocumentoTicketList(Sige3AppBase.Database);
            if (filtro.Value == DocumentoTicketFiltro.Todos) return GetAll();

            DocumentoTicketList list = new DocumentoTicketList(Sige3AppBase.Database);
            list.SelectRowByLiquidado(filtro.Value == DocumentoTicketFiltro.Liquidados);
            return list;
        }

        /// <summary>
        /// Returns the first ticket for the document, or null.
        /// </summary>
        public static DocumentoTicket GetByDocumento(long p)
        {
            DocumentoTicketList list = new DocumentoTicketList(Sige3AppBase.Database);
            list.SelectRowByDocumento(p);
            if (list.Count == 0) return null;
            return list[0];
        }
    }
}
