/*
 * Specializes the shared application-info object for this program, resolving the operator,
 * computer, entity, licence and application from the Sige3AppBase database. The protected Get*
 * overrides resolve each value, and the public properties re-expose the base values cast to the
 * concrete business types. The computer is read per thread first and falls back to the
 * application-wide one, which ForceChangeComputer replaces. Application lookup skips the database
 * for the types CheckClean accepts.
 */
using QuabeLor.Applications.Infos;
using QuabeLor.Debugs;
using QuabeLor.Applications;
using QuabeLor.Applications.Infos;
using QuabeLor.Business;
using QuabeLor.Business.Config.Aplicacoes;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Entidades;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;
using QuabeLor.BusinessLayer.Config;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Sige3.Aplicacoes
{
    public class InfoApp : QuabeLor.Applications.Infos.MioAplicationInfo
    {
        protected internal InfoApp(QuabeLor.Applications.MioApplicationBase app) : base(app) { }
        public new QuabeLor.Business.Config.Operadores.Operador Operator
        {
            // The cast throws InvalidCastException if the stored operator is not an Operador.
            get { return (QuabeLor.Business.Config.Operadores.Operador)base.Operator; }
            set { base.Operator = value; }
        }
        protected override IOperatorBase GetOperator()
        {
            return Operador.GetDefault(Sige3AppBase.Database);
        }

        public new QuabeLor.Business.Config.RedeSIGE.Postos.Posto Computer
        {
            get {
                // A Posto stored in this thread's ConfigParam.DataStoreSlot takes precedence, so
                // one thread can act as a different computer without changing the application-wide
                // value.
                var p = System.Threading.Thread.GetData(ConfigParam.DataStoreSlot) as QuabeLor.Business.Config.RedeSIGE.Postos.Posto;
                if (p != null) return p;
                return (QuabeLor.Business.Config.RedeSIGE.Postos.Posto)_app.Computer;
            }
        }

        public void ForceChangeComputer(QuabeLor.Business.Config.RedeSIGE.Postos.Posto p)
        {
            // Sets only the application-wide computer, so a Posto already in the current thread's
            // slot still wins in the Computer getter.
            _app.Computer = p;
            QuabeLor.Business.MioApplication.ClearPosto();
        }

        protected override IComputerBase GetComputer()
        {
            QuabeLor.Debugs.D.W("GetComputer");
            IComputerBase c = QuabeLor.Business.Config.RedeSIGE.Postos.Posto.GetThisPC(Sige3AppBase.Database);
            if (c != null) D.W(c.Nome);
            else D.W("computer is null");
            return c;
        }

        protected override IEntidadeBase GetEntidadeBase()
        {
            // Uses the database's current entity when one is set, otherwise the base lookup.
            if (Sige3AppBase.Database.EntidadeActual == null)
                return base.GetEntidadeBase();
            else 
                return Sige3AppBase.Database.EntidadeActual;
            
        }

        protected override ILicencaBase GetLicenca()
        {
            // Returns a new LicencaBase that carries only the Nome of the base licence.
            var l= new LicencaBase();
            l.Nome = base.Licenca.Nome;
            return l;
        }

        public new QuabeLor.Business.Config.Aplicacoes.Aplicacao Application
        {
            get { return (Aplicacao)base.Application; }
        }

        protected override IApplicationBase GetApplication()
        {
            // Type 0 yields null without any lookup.
            if (_app.Aplicacao == 0) return null;
            // For example, Demo returns a new Aplicacao bound to the database instead of a stored
            // row, while Ranking goes on to the lookup below.
            if (CheckClean((QuabeLor.Types.Enums2.AplicacaoTipos)_app.Aplicacao))
                return new QuabeLor.Business.Config.Aplicacoes.Aplicacao(Sige3AppBase.Database);

            // Returns the first row of this type, or null when there is none.
            AplicacaoList l = new AplicacaoList(Sige3AppBase.Database);
            l.SelectRowByTipo(_app.Aplicacao);
            if (l.Count == 0) return null;
            return l[0];
        }

        /// <summary>
        /// Only the second group of listed types returns false. The first group and any unlisted
        /// value return true, so a new enum member takes the no-lookup path unless it is added to
        /// that group.
        /// </summary>
        private bool CheckClean(QuabeLor.Types.Enums2.AplicacaoTipos p)
        {
            switch (p) {
                case AplicacaoTipos.Desconhecido:
                case AplicacaoTipos.Demo:
                case AplicacaoTipos.Produtos_Get_de954352sSUy73519g1Kx1533716KAHzzx199:
                case AplicacaoTipos.Produtos_Get_FFdF9dQ3h522603a1Cx1536231Ssoqzzx200:
                    return true;
                case AplicacaoTipos.Sige3_UpdateService:
                case AplicacaoTipos.Ranking:
                case AplicacaoTipos.FacturacaoEscolas:
                case AplicacaoTipos.SASE_WebInsert:
                case AplicacaoTipos.Medicina_Validacao2:
                case AplicacaoTipos.TabletAluno:
                case AplicacaoTipos.DownloadBeta:
                case AplicacaoTipos.Pristina:
                case AplicacaoTipos.WebApi:
                case AplicacaoTipos.Produtos_RADc3aABT565pd8Xw2Yx15337169Ux15337100zzx011:
                case AplicacaoTipos.PostoEsco_Ute:
                    return false;
            }

            return true;
        }
    }
}
