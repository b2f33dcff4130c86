/*
 * Typed list of selected-component rows for suspended-sale lines, filled through the table base's
 * selectors. It adds lookup by row ID or by component ID, a bulk delete used when a line's
 * selection is rewritten, and a copy as plain objects for binding.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Copyright;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.VendasSuspensas {
	public class VendaSuspensaLinhaDetalhesList : tblVendaSuspensaLinhaDetalhesList<VendaSuspensaLinhaDetalhes> {
		public VendaSuspensaLinhaDetalhesList(Sige3Database db) : base(db) { }
		protected override VendaSuspensaLinhaDetalhes CreateItem(Sige3Database database) {
			return new VendaSuspensaLinhaDetalhes(database);
		}

		public List<object> AsGeneric {
			get {
				return GetAsGeneric();
			}
		}
		/// <summary>
		/// Builds a new list on each call, so changes to the copy do not alter this collection.
		/// </summary>
		private List<object> GetAsGeneric() {
			List<object> bindingList = new List<object>();
			for (int i = 0; i < this.Count; i++)
				bindingList.Add(this[i]);
			return bindingList;
		}

		public VendaSuspensaLinhaDetalhesList Clone() {
			return (VendaSuspensaLinhaDetalhesList)this.MemberwiseClone();
		}
		public bool Contains(VendaSuspensaLinhaDetalhes item) {
			return this.IndexOf(item) != -1;
		}
		/// <summary>
		/// Linear scan that stops at the first match, or returns -1 when no row has the ID.
		/// </summary>
		public int IndexOfID(long ID) {
			int index = -1;
			for (int i = 0; (i < this.Count) & (index == -1); i++)
				if (this[i].ID == ID)
					index = i;
			return index;
		}
		public int IndexOf(VendaSuspensaLinhaDetalhes item) {
			if (item == null) return -1;
			return this.IndexOfID(item.ID);
		}
		
		public static VendaSuspensaLinhaDetalhesList SelectAll(Sige3Database db) {
			VendaSuspensaLinhaDetalhesList vendaSuspensaLinhaDetalhes = new VendaSuspensaLinhaDetalhesList(db);
			vendaSuspensaLinhaDetalhes.SelectAll();
			return vendaSuspensaLinhaDetalhes;
		}

		internal static VendaSuspensaLinhaDetalhesList SelectByLinha(Sige3Database db, long id) {
			VendaSuspensaLinhaDetalhesList vendaSuspensaLinhaDetalhes = new VendaSuspensaLinhaDetalhesList(db);
			vendaSuspensaLinhaDetalhes.SelectRowByLinha(id);
			return vendaSuspensaLinhaDetalhes;
		}

		/// <summary>
		/// Deletes each row through its own Delete; the row objects stay in this list afterwards.
		/// </summary>
		internal void DeleteAll() {
			for (int i = 0; i < Count; i++) {
				this[i].Delete();
			}
		}

		/// <summary>
		/// Returns the index of the first row whose component reference equals p, or -1.
		/// GetMenuAgendaForced treats -1 as not selected.
		/// </summary>
		internal int IndexOfComponente(long p) {
			for (int i = 0; i < Count; i++) 
				if (this[i].refMenuComponente == p)
					return i;
			return -1;
		}
	}
}
