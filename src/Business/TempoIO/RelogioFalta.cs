/*
 * Entity for one absence record linked to a clock registration and a user. It has no validation
 * rules, and InsertMovimento writes a new row built from a registration and a reason.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.TempoIO
{
    public class RelogioFalta : tblRelogioFalta
    {
        public Errors Error;

        /// <summary>
        /// New records start not deleted, stamped with the current time, and with the user and
        /// station fields set to 0.
        /// </summary>
        public RelogioFalta(Sige3Database db)
            : base(db)
        {
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// The only Errors value is none, so every call returns an empty message.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.none: break;
            }
            return string.Empty;
        }

        public override bool NoError { get { return Error == Errors.none; } }

        /// <summary>
        /// Each call resets Error before answering, so update and delete checks always pass.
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

        /// <summary>
        /// Reads from the application-wide database and returns null when no row has this ID.
        /// </summary>
        public static RelogioFalta GetByID(long ID)
        {
            RelogioFalta item = new RelogioFalta(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            if (item.Select(ID)) return item;
            return null;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new RelogioFaltaList(Database);
        }

        public override string DisplayName { get { return string.Empty; } }

        public enum Errors { none = 0 }

        /// <summary>
        /// The user and registration ID come from rr. The justified, counts-toward-schedule and
        /// type values come from rm. The new row is inserted at once, with nothing checked first.
        /// </summary>
        public static void InsertMovimento(RelogioRegisto rr, RelogioMotivo rm)
        {
            RelogioFalta item = new RelogioFalta(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            item.refUtilizador = rr.refUtilizador;
            item.refRelogioRegisto = rr.ID;
            item.Justificada = rm.Justificada;
            item.ContaTempoHorario = rm.ContaTempoHorario;
            item.Tipo = rm.TipoAsInt;
            item.Insert();
        }   
    }
}
