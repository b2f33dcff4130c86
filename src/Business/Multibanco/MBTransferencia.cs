using System;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using System.Data;

namespace QuabeLor.Business.Multibanco
{
    /// <summary>
    /// Bank-transfer record tied to one movement ID.
    /// </summary>
    public class MBTransferencia : tblMBTransferencia
    {

		#region Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <param name="db"></param>
		public MBTransferencia(Sige3Database db)
			: base(db)
        {
            // New records start not deleted, stamped with the current time, and with user and PC
            // set to zero.
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
		}
		#endregion

		#region Clone

		/// <summary>
		/// Clones this MBTransferencia object
		/// </summary>
		/// <returns></returns>
		public MBTransferencia Clone()
		{
			// Shallow copy of the field values.
			return (MBTransferencia)this.MemberwiseClone();
		}
		#endregion

		#region Object Compare Methods
		/// <summary>
		/// Indicates if two MBTransferencia objects are 
		/// equal.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public bool Equals(MBTransferencia item)
		{
			if (item == null)
				return false;
			else
				return item.ID == this.ID;
		}
		#endregion

		#region Error Methods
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
		public static MBTransferencia GetByID(Sige3Database db, long ID)
		{
			MBTransferencia item = new MBTransferencia(db);
			// Returns null when no row has this ID.
			if (!item.Select(ID)) return null;
			return item;
		}
		#endregion

		#region Specific Methods
		public override IDBEntityListBase GetListInstance()
		{
			return new MBTransferenciaList(this.Database);
		}
		public override string DisplayName
		{
			get { return ""; }
		}
        #endregion




        /// <summary>
        /// Inserts into the application-wide database; any exception is swallowed and reported only
        /// as false.
        /// </summary>
        internal static bool InsertMovimento(long p)
        {
            try
            {
                MBTransferencia t = new MBTransferencia(Sige3AppBase.Database);
                t.MovimentoID = p;
                t.Insert();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
