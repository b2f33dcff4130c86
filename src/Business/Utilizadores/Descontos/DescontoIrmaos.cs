/*
 * Business entity over a tblDescontoIrmaos record, with audit defaults, equality by ID, and an
 * error state that CanUpdate and CanDelete reset before reporting it.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Types;

namespace QuabeLor.Business.Utilizadores.Descontos
{
    public class DescontoIrmaos : tblDescontoIrmaos
    {
        public enum Errors {
            none,
            UtilizadorNull
        }

        #region Construtor

        /// <summary>
        /// Defaults for a fresh record: not deleted and stamped with the current time.
        /// </summary>
        public DescontoIrmaos(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Shallow copy; reference fields are shared with the original.
        /// </summary>
        public DescontoIrmaos Clone()
        {
            return ((DescontoIrmaos)MemberwiseClone());
        }

        /// <summary>
        /// Identity is by ID alone, so separately loaded copies of one row compare equal; null
        /// gives false.
        /// </summary>
        public bool Equals(DescontoIrmaos rec)
        {
            if (rec == null) return false;
            else return (rec.ID == ID);
        }



        #endregion

        #region Errors
        public Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default : return "</span></ul></I>";
            }
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        #endregion
        
        #region Can
        /// <summary>
        /// Clears any earlier error, and nothing else is checked, so both CanUpdate and CanDelete
        /// return true.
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
        #endregion
        #region DBEntityBase

        public override IDBEntityListBase GetListInstance()
        {

            return new DescontoIrmaosList(base.Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

  

        #endregion
    }
}
