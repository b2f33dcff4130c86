/*
 * Records one bus-trip access event, tying a vehicle, stop, trip and driver to an access record,
 * and keeps such rows in a list that can be filtered by foreign key or by date. Save first writes
 * the underlying Acesso. Only when that yields a positive ID does it create this row, fill its
 * links and store it. Validation here never fails, because the Errors enum has only none. The list
 * matches items by ID rather than by reference.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Logs
{
    public class LogAcessoBus : logAcessoBus
	{
		public Errors Error;
		//constructor
		public LogAcessoBus(Sige3Database db)
			: base(db)
		{
			// New rows start not deleted, stamped with the current time, and with PC 0; Save and
			// the list loader then overwrite the fields they need.
			deleted = Deleteds.NotDeleted;
            UPD = Types.MioTime.Now;
            PC = 0;
		}

        /// <summary>
        /// Casts the stored integer to BusLogViagemTipos without a range check, so a stored value
        /// with no matching member still comes back as that number.
        /// </summary>
        public BusLogViagemTipos Tipo
        {
            get
            { return (BusLogViagemTipos)base.Tipo; }
            set
            { base.Tipo = (int)value; }
        }

        /// <summary>
        /// Raw integer form of Tipo, for binding.
        /// </summary>
        public int TipoAsInt
        {
            get
            { return base.Tipo; }
            set
            { base.Tipo = value; }
        }

        /// <summary>
        /// Uses the enum's ToString, so a known value gives its member name and an unmatched
        /// integer gives its digits.
        /// </summary>
        public string TipoAsStr
        {
            get
            { return Tipo.ToString(); }
        }

		/// <summary>
		/// MemberwiseClone makes a shallow copy, so any reference-typed fields are shared with the
		/// original.
		/// </summary>
		public LogAcessoBus Clone()
		{
			return (LogAcessoBus)MemberwiseClone();
		}

        /// <summary>
        /// Two instances with the same ID count as equal whatever their other fields hold, and null
        /// is never equal; this is an overload and does not replace object.Equals.
        /// </summary>
        public bool Equals(LogAcessoBus logAcessoBus)
		{
            if (logAcessoBus == null) return false;
            return logAcessoBus.ID == this.ID;
		}

		//errors
		public override string ErrorMsg() 
		{
			return ErrorMsg(Error);  
		}

		/// <summary>
		/// The switch has only a default branch, so every error value maps to an empty string.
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
			get { return (Error == Errors.none); }
		}

		/// <summary>
		/// Resets Error to none and returns NoError, so this always reports true; CanDelete below
		/// behaves the same way.
		/// </summary>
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

		//seleccionar por chave 
		public static LogAcessoBus GetByID(Sige3Database db, long ID)
		{
            // Select's result is ignored, so callers always get an instance, even when no row with
            // that ID was loaded.
            LogAcessoBus item = new LogAcessoBus(db);
			item.Select(ID);
			return item;
		}

        /// <summary>
        /// Returns this row's ID. If Acesso.Save returns 0 or less, nothing is written here and the
        /// ID is whatever the instance already held.
        /// </summary>
        public long Save(BusVolta volta, BusParagem paragem, BusAutocarro autocarro, long motoristaID, Utilizador ut, Types.Enums2.AccessTypes tipo, Types.Enums2.AccessValidation av, BusLogViagemTipos viagemtipo, long oldlogbusid, string motivo, bool manual)
        {
            Acesso acesso = new Acesso(Sige3AppBase.Database);
            long logacessoid = acesso.Save(ut, autocarro, tipo, av);

            if (logacessoid > 0)
            {
                // InsertTemp runs before the fields are filled so that this.ID is available for
                // the self-reference below; Update then writes the filled-in fields to that row.
                InsertTemp();
                refAutocarroID = autocarro.ID;
                refLogAcessoID = logacessoid;
                refMotoristaID = motoristaID;
                refParagemID = paragem.ID;
                refVoltaID = volta.ID;
                Tipo = viagemtipo;
                deleted = Deleteds.NotDeleted;
                // An oldlogbusid of 0 makes the row point at itself, for example new ID 42 gives
                // refLogAcessoBusID 42; a nonzero value such as 17 links it to that earlier bus
                // log instead.
                if (oldlogbusid == 0)
                    refLogAcessoBusID = this.ID;
                else
                    refLogAcessoBusID = oldlogbusid;
                Update();
            }

            return ID;
        }

		//lists
        public override IDBEntityListBase GetListInstance()
        {
            return new LogAcessoBusList(this.Database);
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
        }
	}

    public class LogAcessoBusList : logAcessoBusList<LogAcessoBus>
	{
		public LogAcessoBusList(Sige3Database db)
			: base(db)
		{
		}

        protected override LogAcessoBus CreateItem(Sige3Database database)
        {
            return new LogAcessoBus(database);
        }

		public List<Object> AsGeneric
		{
			get
			{
				return GetAsGeneric();
			}
		}

		/// <summary>
		/// Builds a new List&lt;Object&gt; on every access, so adding to or removing from the
		/// returned list does not change this list.
		/// </summary>
		private List<Object> GetAsGeneric()
		{
			List<Object> ret = new List<Object>();

			for (int i = 0; i < this.Count; i++)
				ret.Add(this[i]);

			return ret;
		}

        public LogAcessoBusList Clone()
        {
            return (LogAcessoBusList)MemberwiseClone();
        }

        public bool Contains(LogAcessoBus item)
        {
            return IndexOf(item) != -1;
        }

        public void SelectByVoltaID(long ID)
        {
            SelectRowByVoltaID(ID);
        }
        public void SelectByParagemID(long ID)
        {
            SelectRowByParagemID(ID);
        }
        public void SelectByMotoristaID(long ID)
        {
            SelectRowByMotoristaID(ID);
        }
        public void SelectByAutocarroID(long ID)
        {
            SelectRowByAutocarroID(ID);
        }
        /// <summary>
        /// Filters on the UPD column, the timestamp the constructor sets to the current time.
        /// </summary>
        public void SelectByData(DateTime data)
        {
            SelectRowByUPD(data);
        }
        

		/// <summary>
		/// Linear scan that stops at the first match, so with duplicate IDs the lowest index wins;
		/// returns -1 when nothing matches or the list is empty.
		/// </summary>
		public int IndexOfID(long ID)
		{
			int ret = -1;

			for (int i = 0; i < Count && ret == -1; i++)
				if (this[i].ID == ID) ret = i;

			return ret;
		}

        /// <summary>
        /// A null item gives -1; otherwise the match is by ID, so a different instance with the
        /// same ID is found.
        /// </summary>
        public int IndexOf(LogAcessoBus item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

		public static LogAcessoBusList SelectAll(Sige3Database db)
		{
            LogAcessoBusList list = new LogAcessoBusList(db);
			list.SelectAll();
			return list;
		}

        
	}
}
