/*
 * Report group entity that checks a name is set. It also lazily builds the list of the group's
 * reports that the current user may select. That list is filtered by a report type chosen from
 * Sige3AppBase.Instance.IsUnicard and by a security check for each report. It is then cached until
 * the setter replaces it.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;
using QuabeLor.Types.Enums;
using QuabeLor.Business.Relatorios.Enums;
using QuabeLor.Business.Relatorios.Businesses;


namespace QuabeLor.Business.Relatorios.GrupoRelatorios
{
	public class GrupoRelatorio : QuabeLor.Data.Sige3.rptGrupoRelatorio, IGrupoRelatorio
	{
        private RelatorioList _Relatorios;

		public enum Errors { none, Nome };
		public Errors Error;
        [NonSerialized]
        private GrupoRelatorioBusiness _business;
	    
		public GrupoRelatorio(QuabeLor.Data.Sige3.Sige3Database db)
			: base(db)
		{
			this.deleted = Deleteds.NotDeleted;
			this.UPD = MioTime.Now;
			this.USR = 0;
			this.PC = 0;
			// Starting empty means a new group fails CanUpdate with Errors.Nome until a name is
			// given.
			this.Designacao = "";

		}
		public RelatorioList Relatorios
		{
			get
			{
                if (_Relatorios == null)
                {
                    // Loaded once from Sige3AppBase.Database, not from this entity's database. The
                    // type filter is UnicardOnly when IsUnicard is set and Base otherwise.
                    _Relatorios = new RelatorioList(Sige3AppBase.Database);
                    FinalRelatorioTipos tipo;
                    if (Sige3AppBase.Instance.IsUnicard)
                        tipo = FinalRelatorioTipos.UnicardOnly;
                    else
                        tipo = FinalRelatorioTipos.Base;
                    _Relatorios.SelectRowByGrupoRelatorioNotSub(this.ID, (int)tipo);
                    // Drops each report whose Select permission for the key "Relatorio_" plus its
                    // number is not enabled. Report number 12 is checked as "Relatorio_12".
                    _Relatorios.RemoveAll(p => !Sige3AppBase.Instance.CheckSecurity(ActionType.Select, "Relatorio_" + p.NumeroRelatorio).Enable);
                }
                return _Relatorios;
			}
            set
            {
                // Assigning null makes the next read reload and refilter from the database.
                _Relatorios = value;
            }
		}

		public GrupoRelatorio Clone()
		{
			return (GrupoRelatorio)MemberwiseClone();
		}
		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}
		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
				case Errors.Nome:
					return QuabeLor.Strings.MioResources.Tem_de_introduzir_um_nome;
			}
			return "";
		}

		public override bool NoError { get { return Error == Errors.none; } }

		public override bool CanUpdate()
		{
			Error = Errors.none;
			if (NoError && this.Designacao.Length == 0)
				Error = Errors.Nome;
			return Error == Errors.none;
		}
		public override bool CanDelete()
		{
			Error = Errors.none;
			return Error == Errors.none;
		}
		public static GrupoRelatorio GetByID(QuabeLor.Data.Sige3.Sige3Database db, Int64 ID)
		{
			GrupoRelatorio grupoRelatorio = new GrupoRelatorio(db);
			if (!grupoRelatorio.Select(ID))
				return null;
			return grupoRelatorio;
		}

        public override IDBEntityListBase GetListInstance()
        {
            return new GrupoRelatorioList(base.Database);
        }

        public override string DisplayName
        {
            get { return this.Designacao; }
        }

        public GrupoRelatorioBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new GrupoRelatorioBusiness(this);
            return _business;
        }			
	}
}
