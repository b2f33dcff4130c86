/*
 * Font entity for report layout, built on the rptFont row. It exposes the stored int alignment as
 * the Alinhamento enum, gives new fonts a default alignment and size, and validates size and
 * alignment before update.
 */
using System;

using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Relatorios.Enums;

using QuabeLor.Business.Relatorios.Businesses;
using QuabeLor.Types;
using QuabeLor.Types.Enums;


namespace QuabeLor.Business.Relatorios.Fontes
{
    public class Fonte : QuabeLor.Data.Sige3.rptFont, IFonte
	{
	
		public enum Errors { none, Tamanho, Alinhamento };
		public Errors Error;
        [NonSerialized]
		private FonteBusiness _business;
	
		public Fonte(QuabeLor.Data.Sige3.Sige3Database db)
			: base(db)
		{
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            this.Alinhamento = Alinhamento.Left;
			this.TamanhoLetra = 8;
		}
		/// <summary>
		/// Typed view over the int column. AlinhamentoAsInt reads and writes the same stored value
		/// without conversion.
		/// </summary>
		public Alinhamento Alinhamento
		{
			get { return (Alinhamento)base.Alinhamento; }
			set { base.Alinhamento = (int)value; }
		}
		public int AlinhamentoAsInt
		{
			get { return base.Alinhamento; }
			set { base.Alinhamento = value; }

		}

		public Fonte Clone()
		{
			return (Fonte)MemberwiseClone();
		}
		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}
		public  string ErrorMsg(Errors error)
		{
			switch (error)
			{
				case Errors.Tamanho:
					return QuabeLor.Strings.MioResources.O_tamanho_da_fonte_nao_pode_ser_0;
				case Errors.Alinhamento:
					return QuabeLor.Strings.MioResources.Tem_de_seleccionar_um_alinhamento;
			}
			return "";
		}

		public override bool NoError { get { return Error == Errors.none; } }

		public override bool CanUpdate()
		{
			// Size is checked before alignment, so a font with size 0 and raw alignment 0 reports
			// Tamanho. Any stored alignment of 0 is rejected.
			Error = Errors.none;
			if (NoError && TamanhoLetra == 0)
				Error = Errors.Tamanho;
			if (NoError && AlinhamentoAsInt == 0)
				Error = Errors.Alinhamento;
			return Error == Errors.none;
		}
		public override bool CanDelete()
		{
			Error = Errors.none;
			return Error == Errors.none;
		}
		public static Fonte GetByID(QuabeLor.Data.Sige3.Sige3Database db, Int64 ID)
		{
			// Null when the ID selects no row. Campo's font lookups go through this and store a
			// missing font as 0.
			Fonte fonte = new Fonte(db);
			if (!fonte.Select(ID))
				return null;
			return fonte;
		}

        public override IDBEntityListBase GetListInstance()
        {
            return new FonteList(base.Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        public FonteBusinessBase GetBusiness()
        {
            if(_business == null)
                _business = new FonteBusiness(this);
            return _business;
        }			
	}
}
