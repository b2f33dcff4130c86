/*
 * Holds a suspended sale's lines and the operations that carry them through closing.
 * ClearNotProdutos soft-deletes lines whose product is not in a given set. Close writes a
 * document-consumption row for each line whose product appears in a document. RemovePagas drops
 * lines fully consumed by such rows. GetApenasDiferencas compares two versions of the lines to
 * find what still needs preparing.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Documentos;
using QuabeLor.Copyright;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.VendasSuspensas {
	public class VendaSuspensaLinhaList : tblVendaSuspensaLinhaList<VendaSuspensaLinha> {
		public VendaSuspensaLinhaList(Sige3Database db) : base(db) { }
		protected override VendaSuspensaLinha CreateItem(Sige3Database database) {
			return new VendaSuspensaLinha(database);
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

		public VendaSuspensaLinhaList Clone() {
			return (VendaSuspensaLinhaList)this.MemberwiseClone();
		}
		public bool Contains(VendaSuspensaLinha item) {
			return this.IndexOf(item) != -1;
		}
		public int IndexOfID(long ID) {
			int index = -1;
			for (int i = 0; (i < this.Count) & (index == -1); i++)
				if (this[i].ID == ID)
					index = i;
			return index;
		}
		public int IndexOf(VendaSuspensaLinha item) {
			if (item == null) return -1;
			return this.IndexOfID(item.ID);
		}
		
		public static VendaSuspensaLinhaList SelectAll(Sige3Database db) {
			VendaSuspensaLinhaList vendaSuspensaLinhaDocumentos = new VendaSuspensaLinhaList(db);
			vendaSuspensaLinhaDocumentos.SelectAll();
			return vendaSuspensaLinhaDocumentos;
		}

		/// <summary>
		/// Returns the index of the first line for product p, or -1.
		/// </summary>
		internal int IndexOfProduto(long p) {
			for (int i = 0; i < Count; i++)
				if (this[i].refProduto == p)
					return i;
			return -1;
		}

		/// <summary>
		/// Walks backwards so that RemoveAt does not shift lines not yet visited. A removed line is
		/// marked deleted and updated in the database rather than physically deleted. Example: with
		/// lines for products 3, 5 and 8 and produtos {3, 8}, only the line for product 5 is
		/// removed.
		/// </summary>
		internal void ClearNotProdutos(List<long> produtos) {
			for (int i = Count - 1; i >= 0; i--) {
				if (!ExisteProduto(this[i].refProduto, produtos)) {
					this[i].deleted = Deleteds.Deleted;
					this[i].Update();
					this.RemoveAt(i);
				}
			}
		}

		private bool ExisteProduto(long p, List<long> produtos) {
			for (int i = 0; i < produtos.Count; i++) if (produtos[i] == p) return true;
			return false;
		}

		/// <summary>
		/// For each line whose product is in doc.Linhas, inserts a row linking document, line and
		/// product, taking the quantity from the first document line for that product. Lines with
		/// no matching product are skipped. It returns false at the first insert that yields zero
		/// or less, and rows already inserted stay.
		/// </summary>
		internal bool Close(Documento doc) {
			for (int i = 0; i < Count; i++) {
				int idx = doc.Linhas.IndexOfProduto(this[i].refProduto);
				if (idx == -1) continue;

				VendaSuspensaLinhaDocumento vsld = new VendaSuspensaLinhaDocumento(Sige3AppBase.Database);
				vsld.refDocumento = doc.ID;
				vsld.refVendaSuspensaLinha = this[i].ID;
				vsld.Quant = doc.Linhas[idx].Quant;
				vsld.refProduto = this[i].refProduto;
				if (vsld.Insert() <= 0) return false;
			}
			return true;
		}

		/// <summary>
		/// Reduces each line's in-memory Quant by the total its documents already consumed and
		/// drops lines left at exactly zero. Example: Quant 5 with consumptions of 3 and 2 becomes
		/// 0 and is removed; with only 3 it stays at 2. The reduced quantities are not saved here.
		/// </summary>
		internal void RemovePagas() {
			for (int i = this.Count - 1; i >= 0; i--) {
				this[i].Quant = this[i].Quant - this[i].Linhas.GetQuant();
				if (this[i].Quant == 0) {
					this.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// Loads each line's product on demand and stops at the first product that requires
		/// preparation.
		/// </summary>
		public bool ExisteProdutosPreparacao() {
			for (int i = 0; i < Count; i++) {
				if (this[i].Produto != null && this[i].Produto.RequerPreparacao) return true;
			}
			return false;
		}

		/// <summary>
		/// A null sale gives an empty list rather than null.
		/// </summary>
		public static VendaSuspensaLinhaList GetByVendaSuspensa(VendaSuspensa vendaSuspensa) {
			if (vendaSuspensa == null) return new VendaSuspensaLinhaList(Sige3AppBase.Database);
			VendaSuspensaLinhaList linhas = new VendaSuspensaLinhaList(Sige3AppBase.Database);
			linhas.SelectRowByVendaSuspensa(vendaSuspensa.ID);
			return linhas;
		}

		/// <summary>
		/// Returns the lines of destino that need preparation and are new or increased compared
		/// with original. A line counts only if its product reference is positive and the product
		/// requires preparation. A new product is taken whole. For a product that has a smaller
		/// quantity in original, destino's own line object has its Quant cut to the difference
		/// before being added, so the caller's destino changes too. Equal or smaller quantities are
		/// left out. Example: original 2 and destino 5 leave destino's line at 3, and that line is
		/// returned.
		/// </summary>
		public static VendaSuspensaLinhaList GetApenasDiferencas(VendaSuspensaLinhaList original, VendaSuspensaLinhaList destino) {
			VendaSuspensaLinhaList lista = new VendaSuspensaLinhaList(Sige3AppBase.Database);
			for (int i = 0; i < destino.Count; i++) {
				if (destino[i].refProduto > 0 && destino[i].Produto != null && destino[i].Produto.RequerPreparacao) {
					int idx = original.IndexOfProduto(destino[i].refProduto);
					if (idx == -1) {
						lista.Add(destino[i]);
					} else {
						if (original[idx].Quant < destino[i].Quant) {
							destino[i].Quant -= original[idx].Quant;
							lista.Add(destino[i]);
						}
					}
				}
			}
			return lista;
		}
	}
}
