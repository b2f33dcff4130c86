/*
 * Records events for a vending machine referenced by refVending. The machine is loaded on first
 * read and cached, and the cache is cleared whenever refVending changes. The static Add builds and
 * inserts one row and contains its own failures, reporting them to the Windows event log and
 * LogWriter. Both CanUpdate and CanDelete always pass.
 */
using System;
using System.Diagnostics;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Config.RedeSIGE.Vendings;

namespace QuabeLor.Business.Logs
{
    public class LogVending : logVending
    {
        /// <summary>
        /// Cache for the machine. It is cleared whenever refVending is set.
        /// </summary>
        Vending _vending;

        public Errors Error;

        public LogVending(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;            
            Data = MioTime.Now;
            refVending = 0;
            Evento = "";
        }

        public Vending Vending
        {
            get { return GetVending(); }
            set { SetVending(value); }
        }
        /// <summary>
        /// A lookup that returns null is not cached, so each later read queries again.
        /// </summary>
        Vending GetVending()
        {
            if (_vending != null)
                return _vending;
            _vending = Vending.GetByID(Database, refVending);
            return _vending;
        }
        /// <summary>
        /// Only the id is stored, with 0 for null. The cache is cleared by the refVending setter.
        /// </summary>
        void SetVending(Vending value)
        {
            if (value == null)
                refVending = 0;
            else
                refVending = value.VendingID;
        }
        /// <summary>
        /// Clearing _vending here keeps Vending consistent with the stored id.
        /// </summary>
        public override long refVending
        {
            get
            {
                return base.refVending;
            }
            set
            {
                base.refVending = value;
                _vending = null;
            }
        }

        public LogVending Clone()
        {
            return (LogVending)MemberwiseClone();
        }
        /// <summary>
        /// Rows are equal when their logVendingID matches.
        /// </summary>
        public bool Equals(LogVending obj)
        {
            if (obj == null)
                return false;
            return obj.logVendingID == logVendingID;
        }

        public enum Errors
        {
            none,
            VendingNull
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.VendingNull:
                    return MioResources.Tem_de_escolher_uma_maquina;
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
        /// Error is reset and nothing sets it here, so this always returns true.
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
        /// The event is sent to debug output before the insert. An exception while building or
        /// inserting the row is written to the Windows event log under the source "Vending" and to
        /// LogWriter, and is not rethrown.
        /// </summary>
        public static void Add(Vending maq, String evento)
        {
            
            try
            {
                var log = new LogVending(Sige3AppBase.Database);
                log.Data = Sige3AppBase.Now;
                log.Vending = maq;
                log.Evento = evento;

                QuabeLor.Debug.WriteLine(evento);

                log.Insert();
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry("Vending", ex.ToString());
                QuabeLor.LogWriter.WriteError("LogVending.Add",ex);
            }
        }

        public override IDBEntityListBase GetListInstance()
        {
            return null;
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }

    
}
