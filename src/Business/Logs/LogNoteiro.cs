/*
 * Records an event with its port, a decimal value, the workstation name and a timestamp. The
 * static Add builds one such row in the application's shared database and inserts it. Validation
 * never fails, because the only error value is none. LogNoteiro_list finds items by logNoteiroID.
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
    public class LogNoteiro : logNoteiro
    {
        public Errors Error;

        /// <summary>
        /// Text fields start empty and the value starts at zero, so unset fields are stored blank.
        /// </summary>
        public LogNoteiro(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;            
            Data = MioTime.Now;
            Posto = "";
            Porta = "";
            Evento = "";
            Valor = 0.00M;
        }

        public LogNoteiro Clone()
        {
            return (LogNoteiro)MemberwiseClone();
        }
        /// <summary>
        /// Rows are equal when their logNoteiroID matches.
        /// </summary>
        public bool Equals(LogNoteiro condicaoPagamento)
        {
            if (condicaoPagamento == null)
                return false;
            return condicaoPagamento.logNoteiroID == logNoteiroID;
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
        /// Insert errors reach the caller, and the new id is discarded.
        /// </summary>
        public static void Add(String porta, String evento, decimal  valor)
        {
            var log = new LogNoteiro(Sige3AppBase.Database);
            log.Data = Sige3AppBase.Now;
            log.Posto = MioApplication.PostoPC.Nome;
            log.Porta = porta;
            log.Evento = evento;
            log.Valor = valor;
            log.Insert();
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new LogNoteiro_list(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }

    public class LogNoteiro_list : logNoteiroList<LogNoteiro>
    {
        public LogNoteiro_list(Sige3Database db)
            : base(db)
        {
        }

        protected override LogNoteiro CreateItem(Sige3Database database)
        {
            return new LogNoteiro(database);
        }
        public LogNoteiro_list Clone()
        {
            return (LogNoteiro_list)MemberwiseClone();
        }
        public bool Contains(LogNoteiro item)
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
                if (this[c].logNoteiroID == ID)
                    retindex = c;
            return retindex;
        }
        /// <summary>
        /// Items match by logNoteiroID rather than by reference.
        /// </summary>
        public int IndexOf(LogNoteiro item)
        {
            if (item == null)
                return -1;
            return IndexOfID(item.logNoteiroID);
        }
    }
}
