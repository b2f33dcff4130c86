/*
 * Represents one row that links a direct-debit movement request to a document. The constructor
 * fills in the audit fields. Validation always passes, because the only error code is none.
 * GetByID loads a row by key and returns null when no row matches.
 */
using System.Data.SqlClient;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.DebitosDirectos.Data
{
    public class DDMovimentoPedidoDocumentos : tblDebitosDirectosMovimentoPedidoDocumentos
	{
		public Errors Error;
	
		#region Constructores

		/// <summary>
		/// Each new entity starts as not deleted, stamped with the current time, and with user and
		/// PC set to 0, unless the caller changes them.
		/// </summary>
		public DDMovimentoPedidoDocumentos(Sige3Database db) : base(db)
		{			
			this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
			this.UPD = MioTime.Now;
			this.USR = 0;
			this.PC = 0;
		}
		
		#endregion Constructores

		#region Funciones adicionales
		/// <summary>
		/// A shallow copy, so any reference-typed fields are shared with the original.
		/// </summary>
		new public DDMovimentoPedidoDocumentos Clone()
		{
			return (DDMovimentoPedidoDocumentos)this.MemberwiseClone();
		}
		
		/// <summary>
		/// Identity is the ID alone, so two unsaved entities with the same ID compare equal. A null
		/// argument gives false.
		/// </summary>
		public bool Equals(DDMovimentoPedidoDocumentos exemplo)
		{
			if (exemplo == null) return false;
			return exemplo.ID == this.ID;
		}
		#endregion Funciones adicionales
	
		#region Validacion
		
		public enum Errors { none };
	
		override public string ErrorMsg()
		{
			return ErrorMsg(this.Error);
		}

		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
				case Errors.none: return "";
			}
			return "";
		}
		
		public override bool NoError {
			get {  return (this.Error == Errors.none); }
		}
			
		/// <summary>
		/// Resets Error before checking, so an error code from an earlier call cannot carry over.
		/// With no further checks, the result is true.
		/// </summary>
		public override bool CanUpdate()
		{
			Error = Errors.none;
			
			return NoError;
		}
		
		public override bool CanDelete()
		{
			Error = Errors.none;

			return NoError;
		}
		#endregion Validacion
		
		#region Static Functions

		/// <summary>
		/// Returns null instead of an empty entity when Select finds no row for the given ID.
		/// </summary>
		static public DDMovimentoPedidoDocumentos GetByID(Sige3Database db, long ID)
		{
			DDMovimentoPedidoDocumentos entity = new DDMovimentoPedidoDocumentos(db);
			if (!entity.Select(ID)) return null;
			return entity;
		}

		#endregion Static Functions
		public override IDBEntityListBase GetListInstance()
		{
			return new DDMovimentoPedidoDocumentosList(this.Database);
		}

		public override string DisplayName
		{
			get
			{
				return "";
			}
		}
	}
}
