/*
 * Wraps a clock shift row and exposes its stored Tipo number as RelogioPontoTurnoTipos, with a
 * number view and a text view. No validation rule exists, so CanUpdate and CanDelete always
 * succeed. GetByID takes the database as a parameter instead of reading Sige3AppBase.Database.
 */
using System.Data.SqlClient;
using System.Data;
using System.DirectoryServices;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;
using QuabeLor.Types;
using QuabeLor.Business;
using QuabeLor.Applications;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Grupos;
using System.Data.SqlTypes;
using System.Windows.Forms;

namespace QuabeLor.Business.TempoIO
{
	public class RelogioTurno : tblRelogioTurno
	{
        public enum Errors
        {
            none             
        }
        /// <summary>
        /// descricao do error
        /// </summary>
        public Errors Error;

        /// <summary>
        /// new RelogioTurno
        /// </summary>
        public RelogioTurno(Sige3Database db)
            : base(db)
        {
            // Defaults for every new instance; a caller or a later Select replaces them.
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public RelogioPontoTurnoTipos Tipo
        {
            // The cast is not checked, so an undefined stored number comes back as that raw value.
            get { return (RelogioPontoTurnoTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }

        public string TipoAsStr
        {
            get
            {
                // Gives the enum member name, or the number itself when the stored value is not
                // defined.
                return Tipo.ToString();
            }
        }
        // ******************************** switch de Error *********************************
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            // Always empty, since the only code, none, has no message.
            return "";
        } // public string ErrorMsg(Errors error)
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }
        // ******************************** Update *********************************
        public override bool CanUpdate()
        {
            // No update rules exist; the reset only keeps Error consistent.
            Error = Errors.none; // reset da variavel de erro

            return NoError; // se nao tem erro responde verdadeiro
        } // public override bool CanUpdate()
        // ******************************** delete *********************************
        public override bool CanDelete()
        {
            Error = Errors.none; // reset da variavel de erro

            return NoError; // se nao tem erro responde verdadeiro
        } // public override bool CanDelete()

        public static RelogioTurno GetByID(Sige3Database db, long ID)
        {
            RelogioTurno i = new RelogioTurno(db);
            // Returns null when no row has that ID in the given database.
            if (i.Select(ID))
                return i;
            return null;
        }

        public override IDBEntityListBase    GetListInstance()
        {
            return new RelogioTurnoList(Database);
        }
        // ******************************** display name *********************************
        public override string DisplayName
        {
            get
            {
                // DisplayName is always empty for shifts.
                return "";
            }
        }

    } // public class RelogioTurno
} // namespace QuabeLor.Business.TempoIO
