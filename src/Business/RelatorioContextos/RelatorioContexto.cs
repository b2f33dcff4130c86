/*
 * Links a report to a display location, a filter and a filter group. Each related object is
 * fetched by its reference ID on first access and cached in a private field. Grupo, Numero,
 * Contexto and NomeRelatorio read through those cached objects. The only error value is none, so
 * CanUpdate and CanDelete always succeed. GetByLocal loads the contexts for a location, drops
 * those whose report the current user may not access, and returns them as IRelatorioContexto.
 */
using QuabeLor.Data.Sige3;
using System.Collections.Generic;
using QuabeLor.Data;
using System.Linq;
using QuabeLor.Types;
using QuabeLor.Types.Enums;
using QuabeLor.Business.Relatorios.Filters;
using System.Data;
using QuabeLor.Business.Relatorios;
using QuabeLor.Business.RelatorioLocals;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Applications;


namespace QuabeLor.Business.RelatorioContextos
{
    public partial class RelatorioContexto: rptRelatorioContexto,IRelatorioContexto
    {
        /// <summary>
        /// null means not loaded yet; a lookup that returns null is tried again on the next access.
        /// </summary>
        private Relatorio _Relatorio;
        private RelatorioLocal _Local;
        private  Filtro _Filtro;
        private FiltroGrupo _FiltroGrupo;
        private string _grupo;
        public string Grupo
        {
            get
            {
                // An empty group name also triggers the lookup. This reads a new Relatorio rather
                // than the cached one and expects the report to exist.
                if (string.IsNullOrEmpty(_grupo))
                    _grupo = Relatorio.GetByID(Sige3AppBase.Database, refRelatorio).GrupoRelatorioNome;
                return _grupo;
            }
            set { _grupo = value; }
        }

        public RelatorioContexto(Sige3Database db) : base(db)
        {
            
        }

        public static RelatorioContexto GetByID(long id)
        {
            
            RelatorioContexto filtroContexto= new RelatorioContexto(Sige3AppBase.Database);
            return filtroContexto.Select(id) ? filtroContexto : null;
        }

        public Relatorio Relatorio
        {
            get
            {
                if (_Relatorio == null)
                    _Relatorio = Relatorio.GetByID(Sige3AppBase.Database, refRelatorio);
                return _Relatorio;
            }
        }

        public RelatorioLocal Local
        {
            get
            {
                if (_Local == null)
                    _Local = RelatorioLocal.GetByID(refRelatorioLocal);
                return _Local;
            }
        }

        public int Numero
        {
            // Unlike NomeRelatorio, this does not check for a missing report.
            get { return Relatorio.NumeroRelatorio;}

        }

        public Filtro Filtro
        {
            get
            {
                if (_Filtro == null)
                    _Filtro = Filtro.GetByID(Sige3AppBase.Database,refFiltro);
                return _Filtro;
            }
        }

        public FiltroGrupo FiltroGrupo
        {
            get
            {
                if (_FiltroGrupo == null)
                    _FiltroGrupo = FiltroGrupo.GetByID(Sige3AppBase.Database, refFiltroGrupo);
                return _FiltroGrupo;
            }
        }

        public string Contexto
        {
            get
            {
                // Gives an empty string when the location reference finds no row.
                return Local == null ? "": Local.Local;
                
            }
        }

        public string NomeRelatorio
        {
            get
            {
                return Relatorio == null ? "" : Relatorio.Nome;
            }
        }

        private Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Every value, none included, yields an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.none:
                    
                    break;                
                default:
                    break;
            }
            return "";
        }

        public override bool NoError { get { return Error == Errors.none; } }

        public override bool CanUpdate()
        {
            // Resets Error on each call, so a success here clears any earlier state.
            Error = Errors.none;
            
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new RelatorioContextoList(Database);
        }

        public override string DisplayName
        {
            get{return "";}
        }

        public enum Errors
        {
            none,
        }
    }

    public partial class RelatorioContextoList: rptRelatorioContextoList<RelatorioContexto>
    {
        public RelatorioContextoList(Sige3Database db) : base(db)
        {
        }

        protected override RelatorioContexto CreateItem(Sige3Database database)
        {
            return new RelatorioContexto(database);
        }

        public static RelatorioContextoList GetAll()
        {
            RelatorioContextoList list = new RelatorioContextoList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }

        public static IList<IRelatorioContexto> GetByLocal( string local)
        {
            RelatorioContextoList list = new RelatorioContextoList(Sige3AppBase.Database);
            list.SelectByLocal(local);
            // Each context's report is loaded to build the permission key, for example report 12
            // gives "Relatorio_12", and a context is removed when the security check is not ok for
            // access.
            list.RemoveAll(p=> ((MioApplicationBase)Sige3AppBase.Instance).CheckSecurity(ActionType.Acesso, "Relatorio_"+p.Relatorio.NumeroRelatorio).NotOk);
            // ConvertAll returns a new list typed by the interface; the filtered source list is
            // not returned.
            return list.ConvertAll(p => (IRelatorioContexto) p);
        }
    }
}
