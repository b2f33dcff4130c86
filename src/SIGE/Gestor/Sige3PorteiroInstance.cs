/*
 * Exposes the manager-side configuration as typed read-only properties. Gestor hands out a Params
 * instance, and each Params getter either reads a ConfigParam entry or loads a record through the
 * shared Sige3AppBase.Database. Neither class keeps state, so nothing is cached: a changed setting
 * shows up on the next read, and each entity property runs a new lookup every time it is read.
 */
namespace QuabeLor.SIGE.Gestor
{
    using QuabeLor.Business.Cartoes.Pedidos;
    using QuabeLor.Business.Config.Operadores;
    using QuabeLor.Business.Escaloes;
    using QuabeLor.Business.Ferias;
    using QuabeLor.Business.Produtos;
    using QuabeLor.Business.SIGE3.Gestor;
    using QuabeLor.BusinessLayer.Config;
    using QuabeLor.SIGE.Porteiro;

    public class Gestor
    {
        public Params Params
        {
            // A fresh Params is built on every read, but Params has no fields, so holding one
            // instance or fetching a new one gives the same values.
            get { return new Params(); }
        }
    }

    public class Params
    {
        public Operador AutoLogin
        {
            // Loads the operator whose id is stored in the AutoLogin setting, querying the
            // database on each read. What comes back for an unset or unknown id depends on
            // Operador.Select.
            get { return Operador.Select(Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.AutoLogin.AsLong); }
        }
        public QuabeLor.Business.SIGE3.Gestor.GridUtilizadorTipos GridUtilizadorTipo
        {
            // The stored integer is cast straight to the enum, so a number with no matching
            // GridUtilizadorTipos member passes through unchecked rather than failing.
            get { return (GridUtilizadorTipos)BusinessLayer.Config.ConfigParam.GestorUserGridTipo.AsInt; }
        }

        public long PerfilFeriasDefaultID
        {
            get { return BusinessLayer.Config.ConfigParam.GestorUserPerfilFeriasDefault.AsLong; }
        }

        public string NavisionServer
        {
            get { return BusinessLayer.Config.ConfigParam.NavisionServer.AsString; }
        }

        public FeriasPerfil PerfilFeriasDefault
        {
            // Obtained from FeriasPerfil.GetForcedDefault rather than from PerfilFeriasDefaultID.
            // The code here does not tie the two values together.
            get { return FeriasPerfil.GetForcedDefault(Sige3.Business.Sige3AppBase.Database); }
        }

        public dbEscalao EscalaoDefault
        {
            // Like PerfilFeriasDefault, this comes from the database default rather than from
            // EscalaoDefaultID below.
            get { return dbEscalao.GetForcedDefault(Sige3.Business.Sige3AppBase.Database); }
        }

        public bool NaoImportaSerial
        {
            get { return BusinessLayer.Config.ConfigParam.NaoImportaSerial.AsBool; }
        }

        public Produto IntegracaoProdutoCustoZero
        {
            // Resolves the configured product id to a Produto with a database query on every
            // access.
            get { return Produto.Select(Sige3.Business.Sige3AppBase.Database, ConfigParam.IntegracaoProdutoCustoZero.AsLong); }
        }

        public bool IntegracaoTestaAgenda
        {
            get { return BusinessLayer.Config.ConfigParam.IntegracaoTestaAgenda.AsBool; }
        }

        public bool ActividadeVerificaSeInscrito
        {
            get { return BusinessLayer.Config.ConfigParam.ActividadeVerificaSeInscrito.AsBool; }
        }

        public long EscalaoDefaultID
        {
            get { return BusinessLayer.Config.ConfigParam.GestorUserEscalaoDefault.AsLong; }
        }

        public CartaoPedidoTipos CartaoPedidoTipo
        {
            // Uses the same unchecked int-to-enum cast as GridUtilizadorTipo.
            get { return (CartaoPedidoTipos)BusinessLayer.Config.ConfigParam.GestorCartaoPedidoTipo.AsInt; }
        }

        public bool UtilizaDriverPOS
        {
            get { return BusinessLayer.Config.ConfigParam.UtilizaDriverPOS.AsBool; }
        }

        public bool TicketImprimeNome
        {
            get { return BusinessLayer.Config.ConfigParam.TicketImprimeNome.AsBool; }
        }

        public bool PreInscricoesEscoherNumeroDeOrdem
        {
            get { return BusinessLayer.Config.ConfigParam.PreInscricoesEscoherNumeroDeOrdem.AsBool; }
        }

        public bool FiltraUtilizadoresPorGestorProcesso
        {
            get { return ConfigParam.FiltraUtilizadoresPorGestorProcesso.AsBool; }
        }

        public bool AgendaPorPeriodo
        {
            get { return BusinessLayer.Config.ConfigParam.AgendaPorPeriodo.AsBool; }
        }

        /// <summary>
        /// HorarioInicio and HorarioFim are returned as stored, with no check that the start comes
        /// before the end.
        /// </summary>
        public int HorarioInicio
        {
            get { return ConfigParam.HorarioInicio.AsInt; }
        }

        public int HorarioFim
        {
            get { return ConfigParam.HorarioFim.AsInt; }
        }

        public decimal FactorPontos
        {
            get { return ConfigParam.FactorPontos.AsDecimal; }
        }

        public bool UsaPreInscricao
        {
            get { return QuabeLor.BusinessLayer.Config.ConfigParam.UsaPreInscricao.AsBool; }
        }

        public int TempoPreInscricaoRenovacao
        {
            get { return QuabeLor.BusinessLayer.Config.ConfigParam.TempoPreInscricaoRenovacao.AsInt; }
        }

        public bool RecalculaPrecoMedio { get { return ConfigParam.RecalculaPrecoMedio.AsBool; } }
        public bool IgnoraBloqueioIsentoIva { get { return ConfigParam.IgnoraBloqueioIsentoIva.AsBool; } }
        public bool PrintTicketA4 { get { return ConfigParam.PrintTicketA4.AsBool; } }
    }
}
