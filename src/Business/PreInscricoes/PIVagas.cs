/*
 * Holds a Vagas count for one Ano within one AnoLectivo, with cached navigation to both related
 * records. Each navigation property loads its record on first read and keeps it until the matching
 * ref setter runs, which clears the cache. The object setters only write the ref, so they go
 * through the same reset. CanUpdate requires both refs, a positive Vagas count and no other row
 * with the same pair, and reports the first failure in Error for ErrorMsg to translate.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos;
using QuabeLor.Types;
using QuabeLor.Business.NotasFaltas;
namespace QuabeLor.Business.PreInscricoes
{
    public class PIVagas :tblPIVagas
    {
        #region Constructor
        public PIVagas(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }
        #endregion
        #region Properties

        AnoLectivo _AnoLectivo;
        public AnoLectivo AnoLectivo
        {
            get
            {
                // When the lookup yields null, the cache stays empty, so each later read queries
                // the database again.
                if (_AnoLectivo == null)
                    _AnoLectivo = QuabeLor.Business.NotasFaltas.AnoLectivo.GetByID(this.Database, this.refAnoLectivo);
                return _AnoLectivo;
            }
            set
            {
                // Null clears the link by storing 0; the refAnoLectivo override below then drops
                // the cached object.
                if (value == null)
                    this.refAnoLectivo = 0;
                else
                    this.refAnoLectivo = value.ID;
            }
        }
        public string AnoLectivoNome
        {
            get { return AnoLectivo != null ? AnoLectivo.Nome : ""; }
        }
        public override long refAnoLectivo
        {
            get
            {
                return base.refAnoLectivo;
            }
            set
            {
                base.refAnoLectivo = value;
                // Dropping the cache keeps AnoLectivo consistent with the ID. Without this step,
                // the property would keep returning the previously loaded record after the ID
                // changed.
                this._AnoLectivo = null;
            }
        }


        Ano _Ano;
        public Ano Ano
        {
            get
            {
                if (_Ano == null)
                    _Ano = QuabeLor.Business.NotasFaltas.Ano.GetByID(this.Database, this.refAno);
                return _Ano;
            }
            set
            {
                if (value == null)
                    this.refAno = 0;
                else
                    this.refAno = value.ID;
            }
        }
        public string AnoNome
        {
            get { return Ano != null ? Ano.Nome : ""; }
        }
        public override long refAno
        {
            get
            {
                return base.refAno;
            }
            set
            {
                base.refAno = value;
                // Same reset for Ano: any change to refAno, whether direct or through the Ano
                // setter, forces the next read to reload.
                this._Ano = null;
            }
        }
        #endregion

        #region Clone

        /// <summary>
        /// Clones this PIVagas object
        /// </summary>
        /// <returns></returns>
        public PIVagas Clone()
        {
            // Shallow copy: the clone shares the cached AnoLectivo and Ano objects with this
            // instance until either one's ref setter clears its own cache.
            return (PIVagas)this.MemberwiseClone();
        }
        #endregion

        #region Object Compare Methods
        /// <summary>
        /// Indicates if two PIVagas objects are 
        /// equal.
        /// </summary>
        /// <param name="PIVagas"></param>
        /// <returns></returns>
        public bool Equals(PIVagas PIVagas)
        {
            if (PIVagas == null)
                return false;
            else
                return PIVagas.ID == this.ID;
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
                case Errors.AnoLectivoEscolarError: return QuabeLor.Strings.MioResources.Já_existem_vagas_para_o_ano_lectivo_e_escolar_seleccionados;
                case Errors.AnoEscolarNull: return QuabeLor.Strings.MioResources.Selecione_o_ano_escolar;
                case Errors.AnoLectivoNull: return QuabeLor.Strings.MioResources.Selecione_o_ano_letivo;
                case Errors.VagasNull: return QuabeLor.Strings.MioResources.ONumeroVagasTemSerMaiorQueZero;
            }

            return "";
        }
        public enum Errors
        {
            none,
            AnoLectivoEscolarError,
            AnoLectivoNull,
            AnoEscolarNull,
            VagasNull
        }
        #endregion

        #region Validation

        private bool ExisteAnoLectivoEscolar()
        {
            // Uses the application-wide database rather than this item's Database. It loads the
            // whole table on every validation and scans it in memory.
            PIVagasList list = new PIVagasList(Sige3AppBase.Database);
            list.SelectAll();
            for(int index=0;index<list.Count;index++)
            {
                // The ID test keeps a saved row from clashing with itself. Example: row 7 has
                // refAno 2 and refAnoLectivo 5; editing row 7 passes, but any other row with 2 and
                // 5 makes this return true.
                if (list[index].refAno == this.refAno &&
                    list[index].refAnoLectivo == this.refAnoLectivo &&
                    list[index].ID != this.ID)
                    return true;
            }
            return false;
        }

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
            Error = Errors.none;
            // Checks run in order, each only while no earlier one has failed, so refAnoLectivo 3,
            // refAno 0 and Vagas 0 reports AnoEscolarNull only. The duplicate scan is the
            // costliest check; it runs last and only when the rest pass.
            if (NoError && this.refAnoLectivo == 0)
                Error = Errors.AnoLectivoNull;
            if (NoError && this.refAno == 0)
                Error = Errors.AnoEscolarNull;
            if (NoError && this.Vagas <= 0)
                Error = Errors.VagasNull;

            if (NoError && ExisteAnoLectivoEscolar())
                Error = Errors.AnoLectivoEscolarError;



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
        public static PIVagas GetByID(Sige3Database db, long ID)
        {
            PIVagas item = new PIVagas(db);
            // Returns null when no row with this ID is selected, so callers must check the result
            // before using it.
            if (!item.Select(ID)) return null;
            return item;
        }
        #endregion

        #region Specific Methods
        public override IDBEntityListBase GetListInstance()
        {
            return new PIVagasList(this.Database);
        }
        public override string DisplayName
        {
            get { return ""; }
        }
        #endregion
    }
}
