/*
 * Wraps one row of the PISerie table as a business entity that must pass CanUpdate before being
 * saved. CanUpdate runs four checks in a fixed order and records only the first failure in the
 * public Error field, which NoError and ErrorMsg then report. The duplicate-name check reads every
 * series through Sige3AppBase.Database rather than this instance's Database.
 */
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.PreInscricoes
{
    public class PISerie : tblPISerie
    {
        #region Variables
        public Errors Error;
        #endregion

        #region Errors

        public enum Errors
        {
            none,
			NomeError,
			NomeVazio,
			SiglaVazio,
            NumeroVazio
        }
        #endregion

        #region Properties

        #endregion

        #region Constructors
        public PISerie(Sige3Database db): base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }

        #endregion

        public new PISerie Clone()
        {
            return (PISerie)this.MemberwiseClone();
        }

        public bool Equals(PISerie PISerie)
        {
            if (PISerie == null) return false;
            return (PISerie.ID == this.ID);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeError: return QuabeLor.Strings.MioResources.Já_existe_uma_série_com_este_nome;
                case Errors.NomeVazio: return QuabeLor.Strings.MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.NumeroVazio: return QuabeLor.Strings.MioResources.O_número_tem_de_ser_superior_a_zero;
                case Errors.SiglaVazio: return QuabeLor.Strings.MioResources.A_Sigla_nao_pode_ser_vazia;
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
			// Each check runs only while no error is set, so the first failure wins: a duplicate
			// name is reported even if Sigla is also empty. Num must be at least 1; 0 fails with
			// NumeroVazio.
			if (NoError && ExisteNome()) Error = Errors.NomeError;
			if (NoError && string.IsNullOrEmpty(Nome)) Error = Errors.NomeVazio;
			if (NoError && string.IsNullOrEmpty(Sigla)) Error = Errors.SiglaVazio;
			if (NoError && Num <= 0) Error = Errors.NumeroVazio;
            return NoError;
        }
        /// <summary>
        /// Verifica se o nome da Série a inserir já existe
        /// </summary>
        /// <returns></returns>
        private bool ExisteNome()
        {
            // Loads all series and compares names with ordinary string equality, so the match is
            // exact and case-sensitive. Skipping the row with this ID lets an existing series be
            // saved again under its own name without clashing with itself.
            PISerieList lstSerie = new PISerieList(Sige3AppBase.Database);
            lstSerie.SelectAll();
            for (int i = 0; i < lstSerie.Count; i++)
            {
                if (lstSerie[i].Nome == this.Nome && lstSerie[i].ID != this.ID)
                    return true;
            }
            return false;
        }

        public override bool CanDelete()
        {
            // No delete rules exist, so deletion is always allowed.
            Error = Errors.none;
            return NoError;
        }



        #region Static 

        public static PISerie GetByID(Sige3Database db, long ID)
        {
            PISerie PISerie = new PISerie(db);
            // Returns null when Select finds no row for the ID, so callers must check before use.
            if (PISerie.Select(ID)) return PISerie;
            else return null;
        }

        #endregion
        
        /// <summary>
        /// Create a List Instance of the BindinList which contains this BusinessEntity
        /// </summary>
        /// <returns></returns>
        public override IDBEntityListBase GetListInstance()
        {
            return new PISerieList(Database);
        }

        /// <summary>
        /// Returns a displayable name
        /// </summary>
        public override string DisplayName
        {
            get { return Nome; }
        }
}
// Class
}// NameSpace
