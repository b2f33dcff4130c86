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
    /// Page location key under which portal notices are grouped.
    /// </summary>
    public class PortalChaveLocalizacao :tblPortalChaveLocalizacao
    {
        #region Constructor
        public PortalChaveLocalizacao(Sige3Database db)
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
        #region Clone

        /// <summary>
        /// Clones this PortalChaveLocalizacao object
        /// </summary>
        /// <returns></returns>
        public PortalChaveLocalizacao Clone()
        {
            // Shallow copy of the field values.
            return (PortalChaveLocalizacao)this.MemberwiseClone();
        }
        #endregion

        #region Object Compare Methods
        /// <summary>
        /// Indicates if two PortalChaveLocalizacao objects are 
        /// equal.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Equals(PortalChaveLocalizacao item)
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
        public static PortalChaveLocalizacao GetByID(Sige3Database db, long ID)
        {
            PortalChaveLocalizacao item = new PortalChaveLocalizacao(db);
            // Returns null when no row has this ID.
            if (!item.Select(ID)) return null;
            return item;
        }
        #endregion

        #region Specific Methods
        public override IDBEntityListBase GetListInstance()
        {
            return new PortalChaveLocalizacaoList(this.Database);
        }
        public override string DisplayName
        {
            // Shown by its Designacao.
            get { return Designacao; }
        }
        #endregion
    }
}
