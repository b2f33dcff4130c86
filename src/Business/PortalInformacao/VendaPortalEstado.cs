using System;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Types;

namespace QuabeLor.Business.PortalInformacao
{
    /// <summary>
    /// Status record of a portal sale, linking a document and a user.
    /// </summary>
    public class VendaPortalEstado :tblVendaPortalEstado
    {
        #region Constructor
        public VendaPortalEstado(Sige3Database db)
            : base(db)
        {
            // New records start not deleted, stamped with the current time, and with user and PC
            // set to zero.
            this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }
        #endregion

		/// <summary>
		/// Recebe/define o valor associado ao campo 'ID' 
		/// dos objectos desta classe
		/// </summary>
		/// <max>9223372036854775807</max>
		public new long ID
		{
			get { return base.ID; }
			set { base.ID = value; }
		}
		/// <summary>
		/// Recebe o valor associado ao campo 'refDocumento' 
		/// dos objectos desta classe
		/// </summary>
		public Documento Documento
		{
			get 
			{
				// Not cached: every read queries the application-wide database, ignoring this
				// object's Database.
				return Documento.GetByID(Sige3AppBase.Database, refDocumento);
			}
		}
		/// <summary>
		/// Recebe o valor associado ao campo 'refUtilizador' 
		/// dos objectos desta classe
		/// </summary>
		public Utilizador Utilizador
		{
			// Not cached: every read runs a new lookup on the application-wide database.
			get { return QuabeLor.Business.Utilizadores.Utilizador.GetByID(Sige3AppBase.Database, refUtilizador); }
		}
		/// <summary>
		/// Recebe o valor associado ao campo 'Estado' 
		/// dos objectos desta classe
		/// </summary>
		public new EstadoVendaPortal Estado
		{
			// Stored as an int; the cast accepts values that have no named EstadoVendaPortal
			// member.
			get { return (EstadoVendaPortal)base.Estado; }
			set { base.Estado = (int)value; }
		}
        #region Clone

        /// <summary>
        /// Clones this VendaPortalEstado object
        /// </summary>
        /// <returns></returns>
        public VendaPortalEstado Clone()
        {
            // Shallow copy of the field values.
            return (VendaPortalEstado)this.MemberwiseClone();
        }
        #endregion

        #region Object Compare Methods
        /// <summary>
        /// Indicates if two VendaPortalEstado objects are 
        /// equal.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Equals(VendaPortalEstado item)
        {
            if (item == null)
                return false;
            else
                return item.ID == this.ID;
        }
        #endregion

        #region Error Methods
		/// <summary>
		/// Recebe/define o último erro associado à última operação realizada usando
		/// os métodos desta classe
		/// </summary>
		public Errors Error;
		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}
		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
			}

			// The enum has only none, so every message is empty.
			return "";
		}
		public enum Errors
		{
			none,
		}
		#endregion

        #region Validation

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// Indicates if the current state of this object can be updated
        /// to the underling database
        /// </summary>
        /// <returns></returns>
        public override bool CanUpdate()
        {
            // No rules are enforced, so updates are always allowed.
            Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// Indicates if the current state of this object can be
        /// deleted from the underling database
        /// </summary>
        /// <returns></returns>
        public override bool CanDelete()
        {
            // No rules are enforced, so deletes are always allowed.
            Error = Errors.none;
            return NoError;
        }
        #endregion

        #region New Instances Methods

        /// <summary>
        /// Returns a new instance from the database of the item with
        /// the ID specified
        /// </summary>
        /// <param name="db"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static VendaPortalEstado GetByID(Sige3Database db, long ID)
        {
            VendaPortalEstado item = new VendaPortalEstado(db);
            // Returns null when no row has this ID.
            if (!item.Select(ID)) return null;
            return item;
        }
        #endregion

        #region Specific Methods
        public override IDBEntityListBase GetListInstance()
        {
            return new VendaPortalEstadoList(this.Database);
        }
        public override string DisplayName
        {
            get { return ""; }
        }
        #endregion
    }
}
