/*
 * Represents one line of a suspended sale and loads what it refers to on demand: its parent sale,
 * product, menu schedule, stored component selections and the document rows that consumed it. Each
 * navigation property caches its first non-null result, so later reads skip the database; the
 * refMenuAgenda setter drops the cached menu so the next read reloads it. SaveAgenda persists the
 * selected menu components by deleting and reinserting detail rows, and MenuAgendaForced reads
 * those rows back to mark which components are selected.
 */
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Menus;
using QuabeLor.Business.Produtos;
using QuabeLor.Copyright;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.VendasSuspensas {
	public class VendaSuspensaLinha : tblVendaSuspensaLinha {
		private VendaSuspensa _VendaSuspensa;
		private VendaSuspensaLinhaDetalhesList _LinhaDetalhes;
		private MenuAgenda _MenuAgenda;
		private Produto _Produto;
		private VendaSuspensaLinhaDocumentoList _Linhas;

		public VendaSuspensaLinha.Errors Error;

		/// <summary>
		/// New instances start as not deleted, stamped with the current time, with user and machine
		/// references at zero.
		/// </summary>
		public VendaSuspensaLinha(Sige3Database db) : base(db) {
			this.deleted = Deleteds.NotDeleted;
			this.UPD = MioTime.Now;
			this.USR = 0L;
			this.PC = 0L;
		}

		public VendaSuspensa VendaSuspensa {
			get {
				// Only a found parent is cached; a null result is looked up again on the next
				// read.
				if (_VendaSuspensa != null) return _VendaSuspensa;
				_VendaSuspensa = VendaSuspensa.GetByID(this.Database, refVendaSuspensa);
				return _VendaSuspensa;
			}
		}
		public VendaSuspensaLinhaDetalhesList LinhaDetalhes {
			get {
				if (_LinhaDetalhes != null) return _LinhaDetalhes;
				// Loaded once by this line's ID and then kept, so detail rows inserted or deleted
				// later are not reflected in this cached list.
				_LinhaDetalhes = VendaSuspensaLinhaDetalhesList.SelectByLinha(this.Database, this.ID);
				return _LinhaDetalhes;
			}
		}

		public MenuAgenda MenuAgenda {
			get {
				return GetMenuAgenda();
			}
			set {
				SetMenuAgenda(value);
			}
		}
		/// <summary>
		/// Returns null when refMenuAgenda selects no row; that null is not cached, so each later
		/// read retries the select.
		/// </summary>
		public MenuAgenda GetMenuAgenda() {
			if (_MenuAgenda != null) return _MenuAgenda;
			_MenuAgenda = new MenuAgenda(this.Database);
			if (!_MenuAgenda.Select(refMenuAgenda))
				_MenuAgenda = null;
			return _MenuAgenda;
		}
		/// <summary>
		/// A null value sets the reference to zero; otherwise the reference takes the menu's ID.
		/// The cache is assigned last because assigning refMenuAgenda runs the override that clears
		/// _MenuAgenda.
		/// </summary>
		public void SetMenuAgenda(MenuAgenda value) {
			if (value == null)
				refMenuAgenda = 0;
			else
				refMenuAgenda = value.ID;
			_MenuAgenda = value;
		}

		public override long refMenuAgenda {
			get {
				return base.refMenuAgenda;
			}
			set {
				base.refMenuAgenda = value;

				// Clearing the cache makes GetMenuAgenda reload the menu from the new reference on
				// its next read.
				_MenuAgenda = null;
			}
		}

		public Produto Produto {
			get {
				// If the lookup yields null, it is repeated on later reads.
				if (_Produto == null)
					_Produto = Produto.Select(this.Database, this.refProduto);
				return _Produto;
			}
		}
		public string NomeProduto {
			get {
				// Yields an empty string when no product is found, so callers can show the name
				// without a null check.
				if (Produto == null) return "";
				return Produto.Descricao;
			}
		}
		public VendaSuspensaLinhaDocumentoList Linhas {
			get {
				if (_Linhas == null) {
					// Loaded once from the application's shared database, filtered by this line's
					// ID.
					_Linhas = new VendaSuspensaLinhaDocumentoList(Sige3AppBase.Database);
					_Linhas.SelectRowByVendaSuspensaLinha(this.ID);
				}
				return _Linhas;
			}
		}
		

		/// <summary>
		/// This is a shallow copy: the clone shares the cached parent, product, menu and list
		/// objects with this instance.
		/// </summary>
		public VendaSuspensaLinha Clone() {
			return (VendaSuspensaLinha)this.MemberwiseClone();
		}
		/// <summary>
		/// Identity is the ID alone; no other field is compared.
		/// </summary>
		public bool Equals(VendaSuspensaLinha VendaSuspensaLinha) {
			if (VendaSuspensaLinha == null) return false;
			return VendaSuspensaLinha.ID == this.ID;
		}
		public override string ErrorMsg() {
			return this.ErrorMsg(this.Error);
		}
		public string ErrorMsg(VendaSuspensaLinha.Errors error) {
			VendaSuspensaLinha.Errors errors = error;
			
			return "";
		}
		public override bool NoError {
			get {
				return this.Error == VendaSuspensaLinha.Errors.none;
			}
		}

		/// <summary>
		/// No checks are made: the error is reset to none, so update and delete are always allowed.
		/// </summary>
		public override bool CanUpdate() {
			this.Error = VendaSuspensaLinha.Errors.none;
			return this.NoError;
		}
		public override bool CanDelete() {
			this.Error = VendaSuspensaLinha.Errors.none;
			return this.NoError;
		}

		public static VendaSuspensaLinha GetByID(Sige3Database db, long ID) {
			VendaSuspensaLinha VendaSuspensaLinha = new VendaSuspensaLinha(db);
			if (VendaSuspensaLinha.Select(ID) == false) {
				return null;
			}
			return VendaSuspensaLinha;
		}
		public override IDBEntityListBase GetListInstance() {
			return new VendaSuspensaLinhaList(this.Database);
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
		/// Replaces the stored selection. Every existing detail row for this line is deleted, then
		/// one row is inserted per selected component of the menu. Nothing changes when no menu is
		/// found.
		/// </summary>
		internal void SaveAgenda() {
			if (MenuAgenda == null) return;
			LinhaDetalhes.DeleteAll();
			VendaSuspensaLinhaDetalhes.Insert(this.ID, MenuAgenda);
		}

		public MenuAgenda MenuAgendaForced {
			get {
				return GetMenuAgendaForced();
			}
		}

		/// <summary>
		/// Sets each component's Seleccionado flag from the stored detail rows and returns the
		/// menu. It reads the rows fresh rather than through the cached LinhaDetalhes, so it sees
		/// what SaveAgenda wrote. With no rows, the menu's flags are left as they are. The flags
		/// are written into the cached menu object, so later reads of MenuAgenda see them. Example:
		/// with rows for components 7 and 9, a Sopas item with ID 9 becomes selected and a Pratos
		/// item with ID 4 becomes unselected.
		/// </summary>
		private MenuAgenda GetMenuAgendaForced() {
			if (MenuAgenda == null) return null;
			VendaSuspensaLinhaDetalhesList detalhes = new VendaSuspensaLinhaDetalhesList(Database);
			detalhes.SelectRowByLinha(this.ID);
			if (detalhes.Count == 0) return MenuAgenda;

			for (int i = 0; i < MenuAgenda.Pratos.Count; i++) {
				MenuAgendaComponente item = MenuAgenda.Pratos[i];
				if (item != null && detalhes.IndexOfComponente(item.ID) != -1)
					item.Seleccionado = true;
				else
					item.Seleccionado = false;
			}
			for (int i = 0; i < MenuAgenda.Sopas.Count; i++) {
				MenuAgendaComponente item = MenuAgenda.Sopas[i];
				if (item != null && detalhes.IndexOfComponente(item.ID) != -1)
					item.Seleccionado = true;
				else
					item.Seleccionado = false;
			}
			for (int i = 0; i < MenuAgenda.Sobremesas.Count; i++) {
				MenuAgendaComponente item = MenuAgenda.Sobremesas[i];
				if (item != null && detalhes.IndexOfComponente(item.ID) != -1)
					item.Seleccionado = true;
				else
					item.Seleccionado = false;
			}
			for (int i = 0; i < MenuAgenda.Outros.Count; i++) {
				MenuAgendaComponente item = MenuAgenda.Outros[i];
				if (item != null && detalhes.IndexOfComponente(item.ID) != -1)
					item.Seleccionado = true;
				else
					item.Seleccionado = false;
			}
			for (int i = 0; i < MenuAgenda.Bebidas.Count; i++) {
				MenuAgendaComponente item = MenuAgenda.Bebidas[i];
				if (item != null && detalhes.IndexOfComponente(item.ID) != -1)
					item.Seleccionado = true;
				else
					item.Seleccionado = false;
			}
			return MenuAgenda;
		}
	}
}
