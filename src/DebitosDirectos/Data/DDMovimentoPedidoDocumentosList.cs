/*
 * Holds loaded link rows between direct-debit movement requests and documents, with lookup by ID
 * and a bulk insert. CreateItem supplies the entity the base list builds for each row. IndexOf and
 * Contains compare by ID through IndexOfID. InsertDocumentos writes one link per document owed for
 * a given request.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos.Recibos;

namespace QuabeLor.DebitosDirectos.Data
{
	public class DDMovimentoPedidoDocumentosList : QuabeLor.Data.Sige3.tblDebitosDirectosMovimentoPedidoDocumentosList<DDMovimentoPedidoDocumentos>
	{
		public DDMovimentoPedidoDocumentosList(Sige3Database db) : base(db) { }

		public List<object> AsGeneric {
			get { return GetAsGeneric(); }
		}
	
		/// <summary>
		/// Copies the items into a new List&lt;object&gt;, so each read of AsGeneric builds a fresh
		/// copy.
		/// </summary>
		List<object> GetAsGeneric() {
			List<object> lstbase = new List<object>();
			for (int i = 0; i < this.Count; i++) lstbase.Add(this[i]);
			return lstbase;
		}

		protected override DDMovimentoPedidoDocumentos CreateItem(Sige3Database database)
		{
			return new DDMovimentoPedidoDocumentos(database);
		}

		new public DDMovimentoPedidoDocumentosList Clone()
		{
			return (DDMovimentoPedidoDocumentosList)this.MemberwiseClone();
		}

		public bool Contains(DDMovimentoPedidoDocumentos item)
		{
			return (this.IndexOf(item) != -1);
		}

		new public void SelectAll()
		{
			base.SelectAll();
		}

		/// <summary>
		/// A linear scan that stops at the first match, so with duplicate IDs the lowest index
		/// wins. For example, IDs [5,7,7] searched for 7 give 1; no match gives -1.
		/// </summary>
		public int IndexOfID(long ID)
		{
			int i = -1;
			for (int j = 0; j < this.Count && i == -1; j++)
			{
				if (this[j].ID == ID) i = j;
			}
			return i;
		}

		public int IndexOf(DDMovimentoPedidoDocumentos item)
		{
			if (item == null) return -1;
			return IndexOfID(item.ID);
		}

		public static DDMovimentoPedidoDocumentosList SelectAll(Sige3Database db)
		{
			DDMovimentoPedidoDocumentosList list = new DDMovimentoPedidoDocumentosList(db);

			list.SelectAll();
			return list;
		}

		/// <summary>
		/// Inserts through the application-wide database rather than this list's own. It returns
		/// false at the first insert that returns 0 or less, and earlier rows are not removed here.
		/// An empty porpagar gives true.
		/// </summary>
		internal bool InsertDocumentos(long id, DocumentoPorPagarList porpagar)
		{
			DDMovimentoPedidoDocumentos mpd;
			for (int i = 0; i < porpagar.Count; i++)
			{
				mpd = new DDMovimentoPedidoDocumentos(Sige3.Business.Sige3AppBase.Database);
				mpd.refDDMovimentoPedido = id;
				mpd.refdocumento = porpagar[i].DocumentoID;

				if (mpd.Insert() <= 0) return false;
			}

			return true;
		}
	}
}
