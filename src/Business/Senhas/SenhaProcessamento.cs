/*
 * Ticket batch entity that exposes its stored int type as SenhaTipos and loads by ID from the
 * application database. CanUpdate and CanDelete only clear Error, so they always allow the change.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Senhas
{
    /// <summary>
    /// A batch of meal tickets issued together; its type sets the tickets' numbering and series.
    /// </summary>
    public class SenhaProcessamento : tblSenhaProcessamento
    {
        public enum Errors
        {
            none,
        }

        public Errors Error;

        public SenhaProcessamento(Sige3Database db)
            : base(db)
        {
            // New batches start not deleted and stamped with the current time, with USR and PC set
            // to 0.
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }

        /// <summary>
        /// This hides the base int with the enum, and a stored number with no SenhaTipos member is
        /// cast through unchanged, so 5 reads back as (SenhaTipos)5.
        /// </summary>
        public new SenhaTipos Tipo
        {
            get { return (SenhaTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        /// <summary>
        /// Null when no batch has the ID.
        /// </summary>
        public static SenhaProcessamento GetByID(long id)
        {
            // This always uses the shared application database, unlike the constructor, where the
            // caller picks one.
            SenhaProcessamento p = new SenhaProcessamento(Sige3AppBase.Database);
            if (p.Select(id))
                return p;
            return null;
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
            return new SenhaProcessamentoList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
