/*
 * Typed list of suspended sales with ID lookup, a plain-object copy for binding, and static
 * finders. The finders query the application's shared database through the table base's selectors
 * and return either the first active match or every active sale.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Copyright;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.VendasSuspensas {
	public class VendaSuspensaList : tblVendaSuspensaList<VendaSuspensa> {
		public VendaSuspensaList(Sige3Database db) : base(db) { }
		protected override VendaSuspensa CreateItem(Sige3Database database) {
			return new VendaSuspensa(database);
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

		public VendaSuspensaList Clone() {
			return (VendaSuspensaList)this.MemberwiseClone();
		}
		public bool Contains(VendaSuspensa item) {
			return this.IndexOf(item) != -1;
		}
		/// <summary>
		/// Linear scan that stops at the first match, or returns -1 when no sale has the ID.
		/// </summary>
		public int IndexOfID(long ID) {
			int index = -1;
			for (int i = 0; (i < this.Count) & (index == -1); i++)
				if (this[i].ID == ID)
					index = i;
			return index;
		}
		/// <summary>
		/// A null item is reported as absent rather than compared.
		/// </summary>
		public int IndexOf(VendaSuspensa item) {
			if (item == null) return -1;
			return this.IndexOfID(item.ID);
		}
		
		public static VendaSuspensaList SelectAll(Sige3Database db) {
			VendaSuspensaList VendaSuspensas = new VendaSuspensaList(db);
			VendaSuspensas.SelectAll();
			return VendaSuspensas;
		}

		/// <summary>
		/// Returns the first row the selector loads for id and i, or null when none is found; any
		/// further matches are ignored.
		/// </summary>
		public static VendaSuspensa GetActivaByNumero(long id, int i) {
			VendaSuspensaList vsl = new VendaSuspensaList(Sige3AppBase.Database);
			vsl.SelectRowActivaByNumero(id,i);
			if (vsl.Count == 0) return null;
			return vsl[0];
		}

		public static VendaSuspensaList GetAllActiva() {
			VendaSuspensaList vsl = new VendaSuspensaList(Sige3AppBase.Database);
			vsl.SelectRowAllActiva();
			return vsl;
		}
	}
}
