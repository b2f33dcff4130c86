/*
 * Wraps a status row with audit defaults, lookup by ID and validation that never fails. Its two
 * static helpers send a new status through PropertiesProvider.ActualizarChuveiro on the
 * application-wide database. Each passes either the gateway ID or the controller ID, with 0 in the
 * other slot.
 */
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Chuveiros
{
    public class Chuveirostatus : QuabeLor.Data.Sige3.tblchuveirostatus
    {
        public enum Errors
        {
            none,
            NomeNull,

        }
        public Errors Error;
        //construtor
        public Chuveirostatus(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            // New-row defaults: not deleted, current time, zero USR and PC.
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0; PC = 0;
        }


        //metodos

        public Chuveirostatus Clone()
        {
            // Shallow copy of this row object.
            return (Chuveirostatus)this.MemberwiseClone();
        }
        /// <summary>
        /// ID-only comparison; null gives false.
        /// </summary>
        public bool Equals(Chuveirostatus Chuveirostatus)
        {
            if (Chuveirostatus == null)
                return false;
            else
                return Chuveirostatus.ID == ID;
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// No case matches, so every Errors value, NomeNull included, yields an empty message.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }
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
            Error = Errors.none;

            return (Error == Errors.none);
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return (Error == Errors.none);
        }

        /// <summary>
        /// A null db uses the application-wide database. Returns null when no row matches.
        /// </summary>
        public static Chuveirostatus Select(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            if (db == null)
                db = QuabeLor.Sige3.Business.Sige3AppBase.Database;

            Chuveirostatus Chuveirostatus = new Chuveirostatus(db);
            if (!Chuveirostatus.Select(ID))
                return null;
            else
                return Chuveirostatus;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new ChuveirostatusList(this.Database);
        }

        // propriedades virtuais e calculated
        public override string DisplayName
        {
            get
            {
                return "";
            }

        }
          public static void ActualizarGateway(long gid, int status)
        {
            // Passes 0 as the controller ID, e.g. gid 12 and status 1 call ActualizarChuveiro(12,
            // 0, 1).
            Sige3AppBase.Database.PropertiesProvider.ActualizarChuveiro(gid, 0, status);
        }

        public static void ActualizarControlador(long cid, int status)
        {
            // Passes 0 as the gateway ID, e.g. cid 7 and status 0 call ActualizarChuveiro(0, 7,
            // 0).
            Sige3AppBase.Database.PropertiesProvider.ActualizarChuveiro(0, cid, status);
        }
    }
}
