/*
 * Wraps one row of the PIProcessamentoInscricao table as a business entity that follows the same
 * validation pattern as the other PreInscricoes entities but has no rules. Errors holds only none,
 * so CanUpdate and CanDelete always return true and ErrorMsg always returns an empty string.
 * GetByID returns null when no row is selected for the ID, and GetListInstance supplies the
 * matching PIProcessamentoInscricaoList.
 */
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.PreInscricoes
{
    public class PIProcessamentoInscricao : tblPIProcessamentoInscricao
    {
        #region Variables
        public Errors Error;
        #endregion

        #region Errors

        public enum Errors
        {
            none
        }
        #endregion

        #region Properties

        #endregion

        #region Constructors
        /// <summary>
        /// New instances start not deleted, with UPD stamped from MioTime.Now and USR and PC
        /// zeroed.
        /// </summary>
        public PIProcessamentoInscricao(Sige3Database db): base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }

        #endregion

        /// <summary>
        /// MemberwiseClone makes a shallow copy: field values are copied, but reference-typed
        /// fields point to the same objects.
        /// </summary>
        public new PIProcessamentoInscricao Clone()
        {
            return (PIProcessamentoInscricao)this.MemberwiseClone();
        }

        /// <summary>
        /// Identity is by ID alone, so two instances with different field values but the same ID
        /// compare equal; null gives false.
        /// </summary>
        public bool Equals(PIProcessamentoInscricao PIProcessamentoInscricao)
        {
            if (PIProcessamentoInscricao == null) return false;
            return (PIProcessamentoInscricao.ID == this.ID);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default: return "";
            }
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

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



        #region Static 

        public static PIProcessamentoInscricao GetByID(Sige3Database db, long ID)
        {
            PIProcessamentoInscricao PIProcessamentoInscricao = new PIProcessamentoInscricao(db);
            if (PIProcessamentoInscricao.Select(ID)) return PIProcessamentoInscricao;
            else return null;
        }

        #endregion
        
        /// <summary>
        /// Create a List Instance of the BindinList which contains this BusinessEntity
        /// </summary>
        /// <returns></returns>
        public override IDBEntityListBase GetListInstance()
        {
            return new PIProcessamentoInscricaoList(Database);
        }

        /// <summary>
        /// Returns a displayable name
        /// </summary>
        public override string DisplayName
        {
            get { return ""; }
        }

}
// Class
}// NameSpace
