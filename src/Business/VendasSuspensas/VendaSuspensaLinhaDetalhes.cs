/*
 * Stores one selected menu component for a suspended-sale line; each row links a line ID to a
 * component ID. Insert turns a menu's selection into such rows by walking its five component
 * groups and writing one row for each component marked Seleccionado. VendaSuspensaLinha.SaveAgenda
 * calls it after deleting the old rows, and GetMenuAgendaForced reads the rows back to restore the
 * flags. The validation members reset the error to none, so update and delete are never blocked.
 */
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Menus;
using QuabeLor.Copyright;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.VendasSuspensas {
	public class VendaSuspensaLinhaDetalhes : tblVendaSuspensaLinhaDetalhes {

		public VendaSuspensaLinhaDetalhes.Errors Error;

		/// <summary>
		/// New rows start as not deleted, stamped with the current time, with user and machine
		/// references at zero.
		/// </summary>
		public VendaSuspensaLinhaDetalhes(Sige3Database db) : base(db) {
			this.deleted = Deleteds.NotDeleted;
			this.UPD = MioTime.Now;
			this.USR = 0L;
			this.PC = 0L;
		}
		public VendaSuspensaLinhaDetalhes Clone() {
			return (VendaSuspensaLinhaDetalhes)this.MemberwiseClone();
		}
		/// <summary>
		/// Two details are equal when their IDs match, whatever their component or line references.
		/// </summary>
		public bool Equals(VendaSuspensaLinhaDetalhes VendaSuspensaLinhaDetalhes) {
			if (VendaSuspensaLinhaDetalhes == null) return false;
			return VendaSuspensaLinhaDetalhes.ID == this.ID;
		}
		public override string ErrorMsg() {
			return this.ErrorMsg(this.Error);
		}
		public string ErrorMsg(VendaSuspensaLinhaDetalhes.Errors error) {
			VendaSuspensaLinhaDetalhes.Errors errors = error;
			
			return "";
		}
		public override bool NoError {
			get {
				return this.Error == VendaSuspensaLinhaDetalhes.Errors.none;
			}
		}

		public override bool CanUpdate() {
			this.Error = VendaSuspensaLinhaDetalhes.Errors.none;
			return this.NoError;
		}
		public override bool CanDelete() {
			this.Error = VendaSuspensaLinhaDetalhes.Errors.none;
			return this.NoError;
		}

		/// <summary>
		/// Returns null rather than an empty entity when no row with this ID is loaded.
		/// </summary>
		public static VendaSuspensaLinhaDetalhes GetByID(Sige3Database db, long ID) {
			VendaSuspensaLinhaDetalhes VendaSuspensaLinhaDetalhes = new VendaSuspensaLinhaDetalhes(db);
			if (VendaSuspensaLinhaDetalhes.Select(ID) == false) {
				return null;
			}
			return VendaSuspensaLinhaDetalhes;
		}
		public override IDBEntityListBase GetListInstance() {
			return new VendaSuspensaLinhaDetalhesList(this.Database);
		}

		public override string DisplayName {
			get {
				return "";
			}
		}

		public enum Errors {
			none,
			UtilizadorNull
		}

		/// <summary>
		/// A null menu writes nothing. Each selected component gets its own row, inserted
		/// individually on the application's shared database, and the insert results are not
		/// inspected. Example: a menu with two selected Pratos and one selected Bebida produces
		/// three rows for linhaid, written in the order Pratos, Bebidas, Sobremesas, Sopas, Outros.
		/// </summary>
		internal static void Insert(long linhaid, MenuAgenda a) {
			if (a == null) return;
			for (int i = 0; i < a.Pratos.Count; i++) {
				if (a.Pratos[i].Seleccionado) {
					VendaSuspensaLinhaDetalhes detalhe = new VendaSuspensaLinhaDetalhes(Sige3AppBase.Database);
					detalhe.refVendaSuspensaLinha = linhaid;
					detalhe.refMenuComponente = a.Pratos[i].ID;
					detalhe.Insert();
				}
			}

			for (int i = 0; i < a.Bebidas.Count; i++) {
				if (a.Bebidas[i].Seleccionado) {
					VendaSuspensaLinhaDetalhes detalhe = new VendaSuspensaLinhaDetalhes(Sige3AppBase.Database);
					detalhe.refVendaSuspensaLinha = linhaid;
					detalhe.refMenuComponente = a.Bebidas[i].ID;
					detalhe.Insert();
				}
			}

			for (int i = 0; i < a.Sobremesas.Count; i++) {
				if (a.Sobremesas[i].Seleccionado) {
					VendaSuspensaLinhaDetalhes detalhe = new VendaSuspensaLinhaDetalhes(Sige3AppBase.Database);
					detalhe.refVendaSuspensaLinha = linhaid;
					detalhe.refMenuComponente = a.Sobremesas[i].ID;
					detalhe.Insert();
				}
			}

			for (int i = 0; i < a.Sopas.Count; i++) {
				if (a.Sopas[i].Seleccionado) {
					VendaSuspensaLinhaDetalhes detalhe = new VendaSuspensaLinhaDetalhes(Sige3AppBase.Database);
					detalhe.refVendaSuspensaLinha = linhaid;
					detalhe.refMenuComponente = a.Sopas[i].ID;
					detalhe.Insert();
				}
			}

			for (int i = 0; i < a.Outros.Count; i++) {
				if (a.Outros[i].Seleccionado) {
					VendaSuspensaLinhaDetalhes detalhe = new VendaSuspensaLinhaDetalhes(Sige3AppBase.Database);
					detalhe.refVendaSuspensaLinha = linhaid;
					detalhe.refMenuComponente = a.Outros[i].ID;
					detalhe.Insert();
				}
			}
			
		}
	}
}
