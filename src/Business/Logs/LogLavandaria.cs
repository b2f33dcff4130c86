/*
 * Records events for a laundry machine: a timestamp, a text and a reference to the Lavandaria. The
 * related Lavandaria is loaded lazily from refLavandaria and cached. Any change to that reference
 * drops the cache, so the property always reflects the current ID. The static Add writes one event
 * and sends any exception to LogWriter instead of throwing.
 */
using System;
using QuabeLor.Business.Licences;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Config.RedeSIGE.Lavandarias;

namespace QuabeLor.Business.Logs
{
	public class LogLavandaria : logLavandaria
	{
        /// <summary>
        /// Cache for the Lavandaria property. It is filled on first read and reset to null whenever
        /// refLavandaria is assigned.
        /// </summary>
        private Lavandaria _Lavandaria;
		public Errors Error;
		//constructor
		public LogLavandaria(Sige3Database db)
			: base(db)
		{
			deleted = Deleteds.NotDeleted;
			Data = MioTime.Now;
			refLavandaria = 0;
            Evento = "";
		}

        public Lavandaria Lavandaria
        {
            get { return GetLavandaria(); }
            set { SetLavandaria(value); }
        }

        /// <summary>
        /// Returns the cache when set; otherwise loads by the current refLavandaria. If the lookup
        /// yields null, nothing is cached and the next read queries again.
        /// </summary>
        private Lavandaria GetLavandaria()
        {
            if (_Lavandaria != null)
                return _Lavandaria;
            else
            {
                _Lavandaria = Lavandaria.GetByID(Database, refLavandaria);
                return _Lavandaria;
            }
        }

        /// <summary>
        /// Stores only the ID, with 0 for null. Through the refLavandaria override this also clears
        /// the cache, so the next read reloads from the database instead of returning the object
        /// passed in.
        /// </summary>
        private void SetLavandaria(Lavandaria value)
        {
            if (value == null)
                refLavandaria = 0;
            else
                refLavandaria = value.ID;
        }

        /// <summary>
        /// Clearing the cache on every assignment keeps Lavandaria from returning an object that
        /// belongs to an earlier ID.
        /// </summary>
        public override long refLavandaria
        {
            get
            {
                return base.refLavandaria;
            }
            set
            {
                base.refLavandaria = value;
                _Lavandaria = null;
            }
        }


		public LogLavandaria Clone()
		{
			return (LogLavandaria)MemberwiseClone();
		}

        public bool Equals(LogLavandaria obj)
		{
            if (obj == null) return false;
            return obj.ID == this.ID;
		}

		//errors
		public override string ErrorMsg() 
		{
			return ErrorMsg(Error);  
		}

		public string ErrorMsg(Errors error) 
		{
			switch (error)
			{
                // This is the only error value with its own message; the rest fall through to an
                // empty string.
                case Errors.LavandariaNull: return Strings.MioResources.Tem_de_escolher_uma_maquina;                     
                default:
					return "";	 
			}
		}

		public override bool NoError
		{
			get { return (Error == Errors.none); }
		}

		public override bool CanUpdate()//novo
		{
			Error = Errors.none;
            return NoError;
		}

		public override bool CanDelete()//apagar
		{
			Error = Errors.none;
			return NoError;
		}

        /// <summary>
        /// Uses the application-wide database and clock, overwriting the Data the constructor set.
        /// Any failure in building or inserting is caught and logged under a tag built from a
        /// resource string, so callers never see an exception.
        /// </summary>
        public static void Add(Lavandaria maq,string evento)
        {
            try
            {
                LogLavandaria log = new LogLavandaria(Sige3AppBase.Database);
                log.Data = Sige3AppBase.Now;
                log.Lavandaria = maq;
                log.Evento = evento;
                QuabeLor.Debug.WriteLine(evento);

                log.Insert();
            }
            catch (Exception e)
            {
                LogWriter.WriteError("Log" + MioResources.Lavandaria + ".Add", e);
            }
        }

        //lists
        public override IDBEntityListBase GetListInstance()
        {
            // No list type is provided for this entity, so callers get null here.
            return null;
        }
        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        public enum Errors
        {
            none = 0,
            LavandariaNull = 1,
        }
    }
}
