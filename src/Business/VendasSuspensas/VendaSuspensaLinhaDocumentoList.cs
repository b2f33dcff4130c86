/*
 * Typed list of document-consumption rows for suspended-sale lines. Besides ID lookup and a
 * plain-object copy for binding, it sums quantities so a line can subtract what documents have
 * already taken.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Copyright;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.VendasSuspensas {
	public class VendaSuspensaLinhaDocumentoList : tblVendaSuspensaLinhaDocumentoList<VendaSuspensaLinhaDocumento> {
		public VendaSuspensaLinhaDocumentoList(Sige3Database db) : base(db) { }
		protected override VendaSuspensaLinhaDocumento CreateItem(Sige3Database database) {
			return new VendaSuspensaLinhaDocumento(database);
		}

		public List<object> AsGeneric {
			get {
				return GetAsGeneric();
			}
		}
		private List<object> GetAsGeneric() {
			List<object> bindingList = new List<object>();
			for (int i = 0; i < this.Count; i++)
				bindingList.Add(this[i]);
			return bindingList;
		}

		public VendaSuspensaLinhaDocumentoList Clone() {
			return (VendaSuspensaLinhaDocumentoList)this.MemberwiseClone();
		}
		public bool Contains(VendaSuspensaLinhaDocumento item) {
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
		public int IndexOf(VendaSuspensaLinhaDocumento item) {
			if (item == null) return -1;
			return this.IndexOfID(item.ID);
		}
		
		public static VendaSuspensaLinhaDocumentoList SelectAll(Sige3Database db) {
			VendaSuspensaLinhaDocumentoList vendaSuspensaLinhaDocumentos = new VendaSuspensaLinhaDocumentoList(db);
			vendaSuspensaLinhaDocumentos.SelectAll();
			return vendaSuspensaLinhaDocumentos;
		}

		/// <summary>
		/// Returns the sum of Quant over all rows, or 0 for an empty list. Example: rows with 2 and
		/// 1.5 give 3.5, which RemovePagas then subtracts from the line's quantity.
		/// </summary>
		internal double GetQuant() {
			double ret = 0;
			for (int i = 0; i < Count; i++) {
				ret += this[i].Quant;
			}
			return ret;
		}
	}
}
