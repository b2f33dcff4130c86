/*
 * Records operator events with the workstation name, the operator name and a timestamp. The static
 * Add writes a row only in some configurations. Validation never fails, because the only error
 * value is none. LogPos_list finds items by logPOSID.
 */
using System;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Logs
{
    public class LogPos : logPOS
    {
        public Errors Error;

        /// <summary>
        /// Text fields start empty, so unset fields are stored blank.
        /// </summary>
        public LogPos(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;            
            Data = MioTime.Now;
            Posto = "";
            Operador = "";
            Evento = "";
        }

        public LogPos Clone()
        {
            return (LogPos)MemberwiseClone();
        }
        /// <summary>
        /// Rows are equal when their logPOSID matches.
        /// </summary>
        public bool Equals(LogPos obj)
        {
            if (obj == null)
                return false;
            return obj.logPOSID == logPOSID;
        }

        public enum Errors
        {
            none
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    break;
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

        /// <summary>
        /// Always passes, because Errors has only none.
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
        /// Writes nothing unless the application runs offline, the ActivaLogParaBD parameter is on,
        /// or the application type is POSwinforms. For example, an online non-POSwinforms
        /// application with the parameter off returns at once. Otherwise the row takes the current
        /// workstation, operator and Sige3AppBase.Now, and insert errors reach the caller.
        /// </summary>
        public static void Add(String evento)
        {
            if (!Sige3AppBase.FuncionaOffline && !MioApplication.Params.ActivaLogParaBD && MioApplication.AplicacaoTipo != QuabeLor.Types.Enums2.AplicacaoTipos.POSwinforms)
                return;
            var log = new LogPos(Sige3AppBase.Database);
            log.Data = Sige3AppBase.Now;
            log.Posto = MioApplication.PostoPC.Nome;
            log.Operador = MioApplication.OperadorNome;
            log.Evento = evento;
            log.Insert();
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new LogPos_list(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }

    public class LogPos_list : logPOSList<LogPos>
    {
        public LogPos_list(Sige3Database db)
            : base(db)
        {
        }

        protected override LogPos CreateItem(Sige3Database database)
        {
            return new LogPos(database);
        }
        public LogPos_list Clone()
        {
            return (LogPos_list)MemberwiseClone();
        }
        public bool Contains(LogPos item)
        {
            return IndexOf(item) != -1;
        }
        /// <summary>
        /// A linear scan that returns the first index with the ID, or -1.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int retindex = -1;
            for (int c = 0; c < Count && retindex == -1; c++)
                if (this[c].logPOSID == ID)
                    retindex = c;
            return retindex;
        }
        /// <summary>
        /// Items match by logPOSID rather than by reference.
        /// </summary>
        public int IndexOf(LogPos item)
        {
            if (item == null)
                return -1;
            return IndexOfID(item.logPOSID);
        }
    }
}
