/*
 * Entity for a link between a zone and a stop, with an error enum whose only value is none, so its
 * checks always pass.
 */
using QuabeLor;
using QuabeLor.Strings;
using QuabeLor.Data;
using QuabeLor.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Types;
using QuabeLor;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Autocarros
{
    public class BusZonaParagem : tblBusZonaParagem
    {
        #region Errors
        public enum Errors
        {
            none
        }

        public Errors Error;
        #endregion

        /// <summary>
        /// New instances start not deleted and stamped with the current time, with zero user and PC
        /// and both references set to 1 until the caller assigns real IDs.
        /// </summary>
        public BusZonaParagem(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            this.refParagem = 1;
            this.refZona = 1;
        }
        
        #region Functions
    	public BusZonaParagem Clone()
    	{
    		return (BusZonaParagem)MemberwiseClone();
    	}
        /// <summary>
        /// Compares by ID only; a null item gives false.
        /// </summary>
        public bool Equals(BusZonaParagem item)
        {
            if (item == null)
                return false;
            return (item.ID == this.ID);
        }

        #endregion Functions

        #region Properties
        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }
        /// <summary>
        /// Returns an empty string for every error value.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            return "";
        }
        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }
        #endregion Properties

        #region Override
        /// <summary>
        /// Resets Error before reporting, so this method and CanDelete always return true.
        /// </summary>
        public override bool CanUpdate()
        {
            this.Error = Errors.none;
            return NoError;
        }

        public override bool CanDelete()
        {
            this.Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// The new list uses this entity's Database.
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new BusZonaParagemList(Database);
        }

        #endregion Override

        /// <summary>
        /// Always an empty string.
        /// </summary>
        public override string DisplayName
        {
            get { return "";}
        }

    }
}
