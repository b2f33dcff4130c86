/*
 * List of document–receipt links with loaders by document or receipt, in-memory lookups by ID, and
 * bulk delete. Desintegra soft-deletes every link to a given receipt, and Pagamentos gathers the
 * payments of all linked receipts.
 */
using System.Collections.Generic;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Sige3.Business;

using QuabeLor.Strings;

using QuabeLor.Business.Documentos.Tipos;

namespace QuabeLor.Business.Documentos.Recibos
{
	public class DocumentoReciboList : tblDocumentoReciboList<DocumentoRecibo>
	{
		public DocumentoReciboList(Sige3Database db): base(db)
		{
		}		
		protected override DocumentoRecibo CreateItem(Sige3Database database)
		{
			return new DocumentoRecibo(database);
		}		
		public DocumentoReciboList Clone()
		{
			return (DocumentoReciboList)this.MemberwiseClone();
		}		
		public bool Contains(DocumentoRecibo item)
		{
			if (IndexOf(item) == -1)
				return false;
			else
				return true;
		}		
		/// <summary>
		/// Clears first, so a null document leaves the list empty instead of keeping earlier rows.
		/// </summary>
		public void SelectByDocumento(Documento doc)
		{
			this.Clear();
			if (doc == null)
				return;

			SelectRowByDocumento(doc.DocumentoID);
		}
		public void SelectByRecibo(Documento recibo)
		{
			this.Clear();
			if (recibo == null)
				return;

			SelectRowByRecibo(recibo.DocumentoID);
		}
		/// <summary>
		/// Linear scan that stops at the first matching DocumentoReciboID. Returns -1 when nothing
		/// matches.
		/// </summary>
		public int IndexOfID(long ID)
		{
			int iRet = -1;
			for (int i = 0; i < this.Count && iRet == -1; i++)
				if (this[i].DocumentoReciboID == ID)
					iRet = i;
			return iRet;
		}
		public int IndexOf(DocumentoRecibo item)
		{
			if (item == null)
				return -1;
			return IndexOfID(item.DocumentoReciboID);
		}


		/// <summary>
		/// Calls Delete on each loaded row, then empties the list whatever those calls returned.
		/// </summary>
		public void DeleteAll()
		{
			for (int i = 0; i < this.Count; i++)
			{
				this[i].Delete();
			}
			this.Clear();
		}

        /// <summary>
        /// Loads links by receipt ID in the shared database and flags each one as deleted through
        /// Update. Returns true without looking at the Update results.
        /// </summary>
        internal static bool Desintegra(long docid)
        {
            DocumentoReciboList list = new DocumentoReciboList(Sige3AppBase.Database);
            list.SelectByrefRecibo(docid);
            for (int i = 0; i < list.Count; i++)
            {
                list[i].deleted = Deleteds.Deleted;
                list[i].Update();
            }
            return true;
        }

        /// <summary>
        /// Builds a new list from the Pagamentos of each linked receipt. Links whose receipt or
        /// payment list is null are skipped.
        /// </summary>
        public DocumentoPagamentoList Pagamentos()
        {
            DocumentoPagamentoList list = new DocumentoPagamentoList(Sige3AppBase.Database);
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Recibo != null && this[i].Recibo.Pagamentos != null)
                    list.AddRange(this[i].Recibo.Pagamentos);
            }
            return list;
        }
        
    }
}
