/*
 * Wraps the rptFiltroSubRelatorio row as an entity with no validation rules of its own. Errors has
 * only none, so CanUpdate and CanDelete always succeed and ErrorMsg returns an empty string. The
 * parent Relatorio is loaded by refRelatorio on first read.
 */
using System;

using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;
using QuabeLor.Business.Relatorios.Enums;
using QuabeLor.Business.Relatorios.Businesses;


namespace QuabeLor.Business.Relatorios.FiltroSubReport
{
	public class SubRelatorio : QuabeLor.Data.Sige3.rptFiltroSubRelatorio, ISubRelatorio 
	{
        private Relatorio _Relatorio;
		public enum Errors { none, };
	
		public Errors Error;
        [NonSerialized]
        private SubRelatorioBusiness _business;
	
		public SubRelatorio(QuabeLor.Data.Sige3.Sige3Database db)
			: base(db)
		{
			this.deleted = Deleteds.NotDeleted;
			this.UPD = MioTime.Now;
			this.USR = 0;
			this.PC = 0;
		}
		public Relatorio Relatorio
		{
			get 
			{
				// The loaded report is cached for this instance, and nothing here clears it, so a
				// later change to refRelatorio keeps returning the first one. A null result is
				// retried on the next read.
				if (_Relatorio == null)
					_Relatorio = Relatorio.GetByID(base.Database, this.refRelatorio);
				return _Relatorio;
			}
		}
		public SubRelatorio Clone()
		{
			return (SubRelatorio)MemberwiseClone();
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
					return "";
			}
		}

		public override bool NoError { get { return Error == Errors.none; } }

		public override bool CanUpdate()
		{
			Error = Errors.none;
			return Error == Errors.none;
		}
		public override bool CanDelete()
		{
			Error = Errors.none;
			return Error == Errors.none;
		}
		public static SubRelatorio GetByID(QuabeLor.Data.Sige3.Sige3Database db, Int64 ID)
		{
			// Returns null when no row is selected for this ID.
			SubRelatorio subRelatorio = new SubRelatorio(db);
			if (!subRelatorio.Select(ID))
				return null;
			return subRelatorio;
		}

        public override IDBEntityListBase GetListInstance()
        {
            return new SubRelatorioList(base.Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        public SubRelatorioBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new SubRelatorioBusiness(this);
            return _business;
        }			
	}
}
