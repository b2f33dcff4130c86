/*
 * Meal ticket entity whose Periodo is fetched on first read and dropped whenever refProdPeriodo is
 * set. CanUpdate and CanDelete only reset Error to none, so both always return true and ErrorMsg
 * is always empty.
 */
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.Senhas
{
    /// <summary>
    /// A user's meal ticket for one day and meal period, read by its code.
    /// </summary>
    public class SenhaCustom : tblCustomSenha
    {
        public enum Errors
        {
            none,
        }

        public Errors Error;

        private Periodo _periodo;

        public SenhaCustom(Sige3Database db)
            : base(db)
        {
            // New tickets start not deleted and stamped with the current time, with USR and PC set
            // to 0.
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }

        /// <summary>
        /// The meal period of the ticket, loaded on first read and dropped when refProdPeriodo
        /// changes.
        /// </summary>
        public Periodo Periodo
        {
            get
            {
                // The period is cached only when it is found, so if GetByID returns null the
                // lookup runs again on every read.
                if (_periodo == null)
                    _periodo = Periodo.GetByID(refProdPeriodo);
                return _periodo;
            }
        }

        public override long refProdPeriodo
        {
            get { return base.refProdPeriodo; }
            set
            {
                // Setting the key clears the cache, so the next Periodo read loads the new period
                // instead of returning the old one.
                base.refProdPeriodo = value;
                _periodo = null;
            }
        }

        public override string ErrorMsg()
        {
            return "";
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

        public override IDBEntityListBase GetListInstance()
        {
            return new SenhaCustomList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
