/*
 * Declares the factory methods that a subclass implements. Through them, report code gets report
 * definitions and lists, queries, formatting, layout elements, grouping and extra filters. It also
 * gets company and system information, the database and a school-year value, all without naming
 * the concrete classes.
 */
using System.Collections.Generic;
using QuabeLor;
using QuabeLor.Business;

namespace QuabeLor.Relatorios.Classes
{
    /// <summary>
    /// The factory through which the report designer reaches the application: each application
    /// derives from it and builds the report objects on its own database.
    /// </summary>
    public abstract class ReportsBusiness
    {
        public abstract QuabeLor.Business.Relatorios.IRelatorio GetNewRelatorio();
        public abstract QuabeLor.Business.Relatorios.IRelatorioList GetNewRelatorioList();
        /// <summary>
        /// id chooses which formatting entries the returned list holds; the subclass decides how it
        /// is matched.
        /// </summary>
        public abstract List<QuabeLor.Business.Relatorios.IFormatacao> GetNewFormatacaoList(long id);
        public abstract QuabeLor.Business.Relatorios.Querys.IQuery GetNewQuery();
        public abstract IInfoEmpresa GetNewInfoEmpresa();
        public abstract QuabeLor.Business.Relatorios.Desenhos.IDesenhoList GetNewInfoDesenhoList();
        public abstract QuabeLor.Business.Relatorios.Desenhos.ICaixaDado GetNewCaixaDado();
        public abstract QuabeLor.Business.Relatorios.Desenhos.IEspacamento GetNewEspacamento();
        public abstract QuabeLor.Business.Relatorios.Desenhos.IDesignLinha GetNewDesignLinha();
        public abstract QuabeLor.Business.IInfoSistema GetNewInfoSistema();
        public abstract QuabeLor.Data.IMioDatabase GetMioDatabase();
        public abstract QuabeLor.Business.Relatorios.Grupos.IGrupoOrdenacaoList GetNewGrupoOrdenacaoList();
        public abstract QuabeLor.Business.Relatorios.Filters.IRelatorioFiltroExtraList GetNewRelatorioFiltroExtraList();
        public abstract QuabeLor.Business.Relatorios.Desenhos.IDesignImagem GetNewDesignImagem();
        public abstract long GetAnoLectivo();
    }
}
