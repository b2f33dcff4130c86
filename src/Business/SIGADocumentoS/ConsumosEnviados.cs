/*
 * Keeps a record of a sent consumption and gives counts of such records. The constructor fills the
 * fields of a new record. Enviados and EnviadosMes query a fresh ConsumosEnviadosList on the
 * application's shared database and return how many rows it loaded. Error is reset to none by the
 * two checks, which therefore always pass, and ErrorMsg and DisplayName are empty.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.SIGADocumentoS
{
    /// <summary>
    /// Records that a meal consumption (a meal history row) was sent to the partner platform.
    /// </summary>
    public class ConsumosEnviados : tblConsumosEnviados
    {
        public enum Errors
        {
            none,
        }

        public Errors Error;

        public ConsumosEnviados(Sige3Database db)
            : base(db)
        {
            // Values for a new record: not deleted, stamped with the current time, and with user
            // and PC set to 0.
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }

        /// <summary>
        /// Consumptions sent today.
        /// </summary>
        public static int Enviados()
        {
            // A new list is built and queried on every call, so the count reflects the stored rows
            // at that moment.
            ConsumosEnviadosList l = new ConsumosEnviadosList(Sige3AppBase.Database);
            l.SelectEnviadosHoje();
            return l.Count;
        }

        /// <summary>
        /// Consumptions sent in the month of the date.
        /// </summary>
        public static int EnviadosMes(System.DateTime dia)
        {
            ConsumosEnviadosList l = new ConsumosEnviadosList(Sige3AppBase.Database);
            l.SelectEnviadosMes(dia);
            return l.Count;
        }

        public override string ErrorMsg()
        {
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// No check ever sets Error to anything but none, so this and CanDelete always return true.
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

        public override IDBEntityListBase GetListInstance()
        {
            return new ConsumosEnviadosList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
