/*
 * Concrete factory for the ReportsBusiness base class. Every GetNew method builds a new object,
 * and most of them bind it to the shared Sige3AppBase.Database, so report code gets data objects
 * without knowing the concrete types. InfoEmpresa and InfoSistema are built with no database
 * argument. GetMioDatabase returns the existing MioDatabase of that shared database instead of
 * creating one.
 */
using QuabeLor.Business.Relatorios.Enums;
using QuabeLor.Business.Relatorios.Desenhos;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Relatorios.Filters;
using QuabeLor.Business.Relatorios.Business;
using QuabeLor.Business.Relatorios.Querys;
using System.Collections.Generic;


namespace QuabeLor.Business.Relatorios
{
    public class ReportsInicializer: QuabeLor.Relatorios.Classes.ReportsBusiness
    {
        public override QuabeLor.Business.Relatorios.IRelatorio GetNewRelatorio()
        {
            return new QuabeLor.Business.Relatorios.Relatorio(Sige3AppBase.Database);
        }

        public override QuabeLor.Business.Relatorios.IRelatorioList GetNewRelatorioList()
        { return new RelatorioList(Sige3AppBase.Database); }



        /// <summary>
        /// Loads the rows for report id, then copies them into a List&lt;IFormatacao&gt;, since the
        /// loaded list is not itself that interface list. When there are no rows, the result is an
        /// empty list.
        /// </summary>
        public override List<QuabeLor.Business.Relatorios.IFormatacao> GetNewFormatacaoList(long id)
        {
            FormatacaoList lst = FormatacaoList.SelectByRelatorio(Sige3AppBase.Database, id);

            List<IFormatacao> lstF = new List<IFormatacao>();
            foreach (Formatacao f in lst)
            {
                lstF.Add(f);
            }
            return lstF;
        }

        public override QuabeLor.Business.Relatorios.Querys.IQuery GetNewQuery()
        { return new Query(Sige3AppBase.Database); }

        public override IInfoEmpresa GetNewInfoEmpresa()
        { return new QuabeLor.InfoEmpresa(); }

        public override QuabeLor.Business.Relatorios.Desenhos.IDesenhoList GetNewInfoDesenhoList()
        { return new DesenhoList(Sige3AppBase.Database); }

        public override ICaixaDado GetNewCaixaDado()
        { return new CaixaDado(Sige3AppBase.Database); }

        public override IEspacamento GetNewEspacamento()
        { return new Espacamento(Sige3AppBase.Database); }

        public override IDesignLinha GetNewDesignLinha()
        { return new DesignLinha(Sige3AppBase.Database); }

        public override QuabeLor.Business.IInfoSistema GetNewInfoSistema()
        { return new InfoSistema(); }

        /// <summary>
        /// Returns the MioDatabase object already held by the shared database, not a new connection
        /// object.
        /// </summary>
        public override QuabeLor.Data.IMioDatabase GetMioDatabase()
        { return Sige3AppBase.Database.MioDatabase; }

        public override Grupos.IGrupoOrdenacaoList GetNewGrupoOrdenacaoList()
        { return new QuabeLor.Business.Relatorios.Grupos.GrupoOrdenacaoList(Sige3AppBase.Database); }

        public override Filters.IRelatorioFiltroExtraList GetNewRelatorioFiltroExtraList()
        { return new QuabeLor.Business.Relatorios.Filters.RelatorioFiltroExtraList(Sige3AppBase.Database); }

        public override IDesignImagem GetNewDesignImagem()
        { return new DesignImagem(Sige3AppBase.Database); }

        /// <summary>
        /// Returns 0 when no AnoLectivo is set, so callers get 0 rather than an id that belongs to
        /// no record.
        /// </summary>
        public override long GetAnoLectivo()
        {
            if (Sige3AppBase.AnoLectivo == null)
                return 0;
            return Sige3AppBase.AnoLectivoID;
        }
    }
}
