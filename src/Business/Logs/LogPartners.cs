/*
 * Wraps partner log rows, exposing their integer type as PartnersLogTipo and defaulting new
 * instances to RENTAREL with ID 0. GetLastNumber reads the latest stored number for one type
 * through the database's properties provider. It treats a missing or database-null value as 0. The
 * lookup by key returns null when no row is found.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Data;

namespace QuabeLor.Business.Logs
{
    public class PartnersLog : logPartners
	{
		private UpdateTypes _updateType;
		public Errors Error;
		//constructor
		public PartnersLog(Sige3Database db)
			: base(db)
		{
			// New instances start with ID 0 and the RENTAREL type until a load or the caller
			// overwrites them.
			ID = 0;
			Tipo = PartnersLogTipo.RENTAREL;
		}

        public override string DisplayName
        {
            get { return ""; }
        }

        /// <summary>
        /// Returns 0 when the provider gives null or DBNull; otherwise the value is unboxed, so it
        /// must be a boxed long or the cast throws InvalidCastException.
        /// </summary>
        public static long GetLastNumber(Sige3Database db, PartnersLogTipo tipo)
        {
            object o = db.PropertiesProvider.GetLastPartnersLog((int)tipo);
            if (o == null || o.GetType() == typeof(DBNull))
                return 0;
            return (long)o;
        }

		public PartnersLog Clone()
		{
			return (PartnersLog)MemberwiseClone();
		}

        //lists
        public override IDBEntityListBase GetListInstance()
        {
            return new PartnersLogList(this.Database);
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
				// These two messages come from resources. CanUpdate here only ever sets none.
				case Errors.DescricaoNull: return Strings.MioResources.Tem_de_introduzir_uma_descriçao;
				case Errors.TipoNull: return Strings.MioResources.Tem_de_introduzir_um_tipo;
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

		//seleccionar por chave 
		public static PartnersLog Select(Sige3Database db, long ID)
		{
			// Returns null instead of an empty instance when no row with that ID exists.
			PartnersLog item = new PartnersLog(db);

			if (!item.Select(ID)) item = null;

			return item;
		}

        /// <summary>
        /// Hides the integer base property and casts without a range check, so unknown stored
        /// values surface as their raw numbers.
        /// </summary>
        public PartnersLogTipo Tipo
        {
            get { return (PartnersLogTipo)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        public enum Errors
        {
            none = 0,
            DescricaoNull = 1,
            TipoNull = 2,
        }

        public enum UpdateTypes
        {
            Insert = 0,
            Update = 1,
            None = 2,
        }
	}

    public class PartnersLogList : logPartnersList<PartnersLog>
	{
		public PartnersLogList(Sige3Database db)
			: base(db)
		{
		}

		public PartnersLogList Clone()
		{
			return (PartnersLogList)MemberwiseClone();
		}
       
		public static PartnersLogList SelectAll(Sige3Database db)
		{
			PartnersLogList list = new PartnersLogList(db);
			list.SelectAll();
			return list;
		}

        protected override PartnersLog CreateItem(Sige3Database database)
        {
            return new PartnersLog(database);
        }
	}
}
