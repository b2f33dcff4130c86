/*
 * Records an event with its port, a decimal value, the workstation name and a timestamp. The
 * static Add builds one such row in the application's shared database and inserts it. Validation
 * never fails, because the only error value is none. LogMoedeiro_list finds items by
 * logMoedeiroID.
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
    public class LogMoedeiro : logMoedeiro
    {
        public Errors Error;

        /// <summary>
        /// Text fields start empty and the value starts at zero, so a row inserted without setting
        /// them stores blanks.
        /// </summary>
        public LogMoedeiro(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;            
            Data = MioTime.Now;
            Posto = "";
            Porta = "";
            Evento = "";
            Valor = 0.00M;
        }

        public LogMoedeiro Clone()
        {
            return (LogMoedeiro)MemberwiseClone();
        }
        /// <summary>
        /// Rows are equal when their logMoedeiroID matches.
        /// </summary>
        public bool Equals(LogMoedeiro obj)
        {
            if (obj == null)
                return false;
            return obj.logMoedeiroID == logMoedeiroID;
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
        /// Data is overwritten with Sige3AppBase.Now, and Posto comes from the current workstation.
        /// Insert errors are not caught here, and the new id is discarded.
        /// </summary>
        public static void Add(String porta, String evento, decimal  valor)
        {
            var logMoeda = new LogMoedeiro(Sige3AppBase.Database);
            logMoeda.Data = Sige3AppBase.Now;
            logMoeda.Posto = MioApplication.PostoPC.Nome;
            logMoeda.Porta = porta;
            logMoeda.Evento = evento;
            logMoeda.Valor = valor;
            logMoeda.Insert();
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new LogMoedeiro_list(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }

    public class LogMoedeiro_list : logMoedeiroList<LogMoedeiro>
    {
        public LogMoedeiro_list(Sige3Database db)
            : base(db)
        {
        }

        protected override LogMoedeiro CreateItem(Sige3Database database)
        {
            return new LogMoedeiro(database);
        }
        public LogMoedeiro_list Clone()
        {
            return (LogMoedeiro_list)MemberwiseClone();
        }
        public bool Contains(LogMoedeiro item)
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
                if (this[c].logMoedeiroID == ID)
                    retindex = c;
            return retindex;
        }
        /// <summary>
        /// Items match by logMoedeiroID rather than by reference.
        /// </summary>
        public int IndexOf(LogMoedeiro item)
        {
            if (item == null)
                return -1;
            return IndexOfID(item.logMoedeiroID);
        }
    }
}
