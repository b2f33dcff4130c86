/*
 * Assigns a rule (PIRegra) to a pre-enrolment and refuses a second assignment of the same rule to
 * the same pre-enrolment. Related objects are loaded by ID on first read and cached. The
 * overridden ref setters clear those caches, so assigning an object or a new ID makes the next
 * read reload from the database. CanUpdate runs ExisteRegra and sets RegraError when it finds a
 * duplicate.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
namespace QuabeLor.Business.PreInscricoes
{
    public class PIUtilizadorRegra : tblPIUtilizadorRegra
    {
        public PIUtilizadorRegra(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }
        public enum Errors
        {
            none,RegraError
        }
        public Errors Error;
        PIUtilizador _PIUtilizador;
        public PIUtilizador PIUtilizador
        {
            get
            {
                if (_PIUtilizador == null) _PIUtilizador = PreInscricoes.PIUtilizador.GetByID(Database, refPIUtilizador);
                return _PIUtilizador;
            }
            // Stores only the ID, or 0 for null. Through the refPIUtilizador override this also
            // clears the cache, so the next get reloads by ID and gives null if no row has it.
            set
            {
                if (value == null) refPIUtilizador = 0;
                else refPIUtilizador = value.ID;
            }
        }
        public string PIUtilizadorNome
        {
            get
            {
                return (PIUtilizador != null) ? this.PIUtilizador.Nome : "";
            }
        }
        /// <summary>
        /// Overridden so any change of the reference, whether direct or from the PIUtilizador
        /// setter, drops the cached object.
        /// </summary>
        public override long refPIUtilizador
        {
            get
            {
                return base.refPIUtilizador;
            }
            set
            {
                base.refPIUtilizador = value;
                _PIUtilizador = null;
            }
        }
        PIRegra _PIRegra;
        public PIRegra PIRegra
        {
            get
            {
                if (_PIRegra == null) _PIRegra = PreInscricoes.PIRegra.GetByID(Database, refPIRegra);
                return _PIRegra;
            }
            set
            {
                if (value == null) refPIRegra = 0;
                else refPIRegra = value.ID;
            }
        }
        public string PIRegraNome
        {
            get
            {
                return (PIRegra != null) ? this.PIRegra.Nome : "";
            }
        }
        /// <summary>
        /// Same cache reset for the rule reference, used by the PIRegra setter.
        /// </summary>
        public override long refPIRegra
        {
            get
            {
                return base.refPIRegra;
            }
            set
            {
                base.refPIRegra = value;
                _PIRegra = null;
            }
        }
        public PIUtilizadorRegra Clone()
        {
            return (PIUtilizadorRegra)MemberwiseClone();
        }
        public bool Equals(PIUtilizadorRegra PIUtilizadorRegra)
        {
            if (PIUtilizadorRegra == null) return false;
            return PIUtilizadorRegra.ID == ID;
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.RegraError:
                    return QuabeLor.Strings.MioResources.Já_existe_esta_regra_adicionada_ao_utilizador;
            }
            return "";
        }
        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }
        public override bool CanUpdate()
        {
            // Error is reset first; a duplicate rule is the only failing case.
            Error = Errors.none;
            if (NoError && ExisteRegra())
                Error = Errors.RegraError;
            return NoError;
        }
        /// <summary>
        /// Loads every rule row of this pre-enrolment and reports a duplicate when another row,
        /// with a different ID, has the same refPIRegra. Skipping its own ID lets an existing row
        /// be saved again. Example: rows 10 and 11 both carry rule 3, so saving row 11 finds row 10
        /// and fails. With row 10 alone, updating row 10 passes.
        /// </summary>
        bool ExisteRegra()
        {
            PIUtilizadorRegraList list = new PIUtilizadorRegraList(Sige3AppBase.Database);
            list.SelectByUtilizador(refPIUtilizador);
            for(int i = 0; i < list.Count; i++)
            {
                if (list[i].refPIRegra == refPIRegra && list[i].ID!=ID) return true;
            }
            return false;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        /// <summary>
        /// Returns null when no row has this ID.
        /// </summary>
        public static PIUtilizadorRegra GetByID(QuabeLor.Data.Sige3.Sige3Database db, Int64 ID)
        {
            PIUtilizadorRegra Item = new PIUtilizadorRegra(db);
            if (!Item.Select(ID)) return null;
            return Item;
        }
        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new PIUtilizadorRegraList(Database);
        }
        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
