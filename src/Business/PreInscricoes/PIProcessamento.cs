/*
 * Wraps one row of the PIProcessamento table as a business entity that checks itself before being
 * saved and can resolve its AnoLectivo. The AnoLectivo link is stored as the refAnoLectivo ID and
 * loaded lazily into a cached object, and every write to refAnoLectivo drops that cache. CanUpdate
 * and CanDelete reset and then set the public Error field, which NoError and ErrorMsg read
 * afterwards, so a message is only meaningful after one of those checks has run.
 */
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.PreInscricoes
{
    public class PIProcessamento : tblPIProcessamento
    {
        #region Variables
        /// <summary>
        /// Cache filled on the first read of AnoLectivo; null means it has not been loaded yet, or
        /// was dropped when refAnoLectivo changed.
        /// </summary>
        private AnoLectivo _AnoLectivo;
        public Errors Error;
        #endregion

        #region Errors

        public enum Errors
        {
            none,
            NumeroNull
        }
        #endregion

        #region Properties
        /// <summary>
        /// Reads go through the cache. Writes only store the ID, so the object passed in is not
        /// kept and the next read loads it again by ID.
        /// </summary>
        public AnoLectivo AnoLectivo
        {
            get
            {
                if (_AnoLectivo == null)
                    _AnoLectivo = AnoLectivo.GetByID(Database, refAnoLectivo);
                return _AnoLectivo;
            }
            set
            {
                if (value == null)
                    refAnoLectivo = 0;
                else
                    refAnoLectivo = value.ID;
            }
        }

        public string AnoLectivoNome
        {
            get
            {
                return (AnoLectivo != null) ? AnoLectivo.Nome : "";
            }
        }

        /// <summary>
        /// Clearing the cache here keeps AnoLectivo in step with the ID, whether the ID is set
        /// directly or through the AnoLectivo setter.
        /// </summary>
        public override long refAnoLectivo
        {
            get
            {
                return base.refAnoLectivo;
            }
            set
            {
                base.refAnoLectivo = value;
                _AnoLectivo = null;
            }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// New instances start not deleted, with UPD stamped from MioTime.Now and USR and PC
        /// zeroed.
        /// </summary>
        public PIProcessamento(Sige3Database db): base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }

        #endregion

        public new PIProcessamento Clone()
        {
            return (PIProcessamento)this.MemberwiseClone();
        }

        public bool Equals(PIProcessamento PIProcessamento)
        {
            if (PIProcessamento == null) return false;
            return (PIProcessamento.ID == this.ID);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NumeroNull: return QuabeLor.Strings.MioResources.Numero_de_processamento_errado;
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
			// Zero is accepted; only a negative number, e.g. -1, gives NumeroNull.
			if (NoError && NumeroProcessamento < 0) Error = Errors.NumeroNull;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }



        #region Static 

        public static PIProcessamento GetByID(Sige3Database db, long ID)
        {
            PIProcessamento PIProcessamento = new PIProcessamento(db);
            if (PIProcessamento.Select(ID)) return PIProcessamento;
            else return null;
        }

        #endregion
        
        /// <summary>
        /// Create a List Instance of the BindinList which contains this BusinessEntity
        /// </summary>
        /// <returns></returns>
        public override IDBEntityListBase GetListInstance()
        {
            return new PIProcessamentoList(Database);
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
