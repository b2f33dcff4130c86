/*
 * Records how much of a suspended-sale line a document consumed; each row links a document, the
 * line and its product with a quantity. VendaSuspensaLinhaList.Close creates these rows. Summing
 * them per line through VendaSuspensaLinhaDocumentoList.GetQuant is how RemovePagas works out the
 * quantity that remains.
 */
using QuabeLor.Copyright;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.VendasSuspensas {
	public class VendaSuspensaLinhaDocumento : tblVendaSuspensaLinhaDocumento {

		public VendaSuspensaLinhaDocumento.Errors Error;

		/// <summary>
		/// New rows start as not deleted, stamped with the current time, with user and machine
		/// references at zero.
		/// </summary>
		public VendaSuspensaLinhaDocumento(Sige3Database db) : base(db) {
			this.deleted = Deleteds.NotDeleted;
			this.UPD = MioTime.Now;
			this.USR = 0L;
			this.PC = 0L;
		}
		public VendaSuspensaLinhaDocumento Clone() {
			return (VendaSuspensaLinhaDocumento)this.MemberwiseClone();
		}
		public bool Equals(VendaSuspensaLinhaDocumento VendaSuspensaLinhaDocumento) {
			if (VendaSuspensaLinhaDocumento == null) return false;
			return VendaSuspensaLinhaDocumento.ID == this.ID;
		}
		public override string ErrorMsg() {
			return this.ErrorMsg(this.Error);
		}
		public string ErrorMsg(VendaSuspensaLinhaDocumento.Errors error) {
			VendaSuspensaLinhaDocumento.Errors errors = error;
			
			return "";
		}
		public override bool NoError {
			get {
				return this.Error == VendaSuspensaLinhaDocumento.Errors.none;
			}
		}

		/// <summary>
		/// Update and delete are never refused: the error is reset to none before the check.
		/// </summary>
		public override bool CanUpdate() {
			this.Error = VendaSuspensaLinhaDocumento.Errors.none;
			return this.NoError;
		}
		public override bool CanDelete() {
			this.Error = VendaSuspensaLinhaDocumento.Errors.none;
			return this.NoError;
		}

		/// <summary>
		/// Returns null rather than an empty entity when no row with this ID is loaded.
		/// </summary>
		public static VendaSuspensaLinhaDocumento GetByID(Sige3Database db, long ID) {
			VendaSuspensaLinhaDocumento VendaSuspensaLinhaDocumento = new VendaSuspensaLinhaDocumento(db);
			if (VendaSuspensaLinhaDocumento.Select(ID) == false) {
				return null;
			}
			return VendaSuspensaLinhaDocumento;
		}
		public override IDBEntityListBase GetListInstance() {
			return new VendaSuspensaLinhaDocumentoList(this.Database);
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
	}
}
