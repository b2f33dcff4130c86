using QuabeLor.BusinessLayer.Config;

namespace QuabeLor.Business.SIGE3.Web
{
    /// <summary>
    /// Web portal settings. Every property reads ConfigParam again on each access, so nothing is
    /// cached here.
    /// </summary>
    public class Params
    {
        //Refeicoes

        /// <summary>
        /// Permite ao aluno anular uma refeição que tenha marcado através da Internet
        /// </summary>
        public bool WebPermiteAnularRefeicoes { get { return ConfigParam.WebPermiteAnularRefeicoes.AsBool; } }

        /// <summary>
        /// Localização das reports a utilizar
        /// </summary>
        public string WebCaminhoReport { get { return ConfigParam.WebCaminhoReport.AsString; } }

        /// <summary>
        /// Menu refeiçoes
        /// </summary>
        public bool WebMenuRefeicoes { get { return ConfigParam.WebMenuRefeicoes.AsBool; } }

        /// <summary>
        /// Menu take away
        /// </summary>
        public bool WebMenuTakeAway { get { return ConfigParam.WebMenuTakeAway.AsBool; } }

        /// <summary>
        /// Não pode marcar mais bebidas que esta quantidade no menu takeaway
        /// </summary>
        public int WeTakeAwayBebidasMax { get { return ConfigParam.WeTakeAwayBebidasMax.AsInt; } }

        /// <summary>
        /// Não pode marcar mais peso em sobremesas que esta quantidade no menu takeaway
        /// </summary>
        public int WeTakeAwayPesoMax { get { return ConfigParam.WeTakeAwayPesoMax.AsInt; } }

        /// <summary>
        /// Tipo de login
        /// 0-Numero de Cliente
        /// 1-Password Web
        /// 2-Email Principal
        /// 3-Numero de Dependente
        /// </summary>
        public int WebLoginClientes { get { return ConfigParam.LoginAcessoTipo.AsInt; } }

        // Aceder a ocorrências e aceder a horários

        public bool WebMenuAcessos { get { return ConfigParam.WebMenuAcessos.AsBool; } }

        /// <summary>
        /// Web Menu do horario . Define se mostra o menu do Horario ou não
        /// </summary>
        public bool WebMenuEscondeHorario { get { return ConfigParam.WebMenuHorarios.AsBool; } }

        /// <summary>
        /// Each flag below maps to the ConfigParam of the same name unless its getter shows
        /// otherwise.
        /// </summary>
        public bool WebMostraEmentas { get { return ConfigParam.WebMostraEmentas.AsBool; } }

        public bool WebPermiteMudarPrato { get { return ConfigParam.WebPermiteMudarPrato.AsBool; } }

        /// <summary>
        /// Reads the WebMenuTurmas parameter.
        /// </summary>
        public bool WebMenuEscondeTurmas { get { return ConfigParam.WebMenuTurmas.AsBool; } }

        public bool WebMenuDocumentos { get { return ConfigParam.WebMenuDocumentos.AsBool; } }

        public bool WebMenuMensagens { get { return ConfigParam.WebMenuMensagens.AsBool; } }

        public bool WebMenuNotas { get { return ConfigParam.WebMenuNotas.AsBool; } }

        public bool WebMenuFaltas { get { return ConfigParam.WebMenuFaltas.AsBool; } }

        public bool WebEncEducAnulaRefeicao { get { return ConfigParam.WebEncEducAnulaRefeicao.AsBool; } }

        public bool AlunoNaoMarcaRefeicao { get { return ConfigParam.AlunoNaoMarcaRefeicao.AsBool; } }

        public bool WebAlunoAnulaRefeicao { get { return ConfigParam.WebAlunoAnulaRefeicao.AsBool; } }

        public bool WebPermiteAlterarEmail { get { return ConfigParam.WebPermiteAlterarEmail.AsBool; } }

        public bool WebMultiRefeitorios { get { return ConfigParam.WebMultiRefeitorios.AsBool; } }

        public bool WebForcaEntidadePrincipal { get { return ConfigParam.WebForcaEntidadePrincipal.AsBool; } }

        public bool NotasDescarregar { get { return ConfigParam.NotasDescarregar.AsBool; } }

        /// <summary>
        /// Reads the same parameter as WebMenuEscondeHorario, so the two always return the same
        /// value.
        /// </summary>
        public bool WebMenuHorarios { get { return ConfigParam.WebMenuHorarios.AsBool; } }

        public bool WebBloqueioIP { get { return ConfigParam.WebBloqueioIP.AsBool; } }

        /// <summary>
        /// Looks up the document series by the configured ID on every access.
        /// </summary>
        public Documentos.Tipos.TipoDocumentoSerie WebTipoDocumentoSerie { get { return Documentos.Tipos.TipoDocumentoSerie.GetByID2(ConfigParam.WebTipoDocumentoSerie.AsLong); } }

        public string UrlSistemaSSO { get { return ConfigParam.UrlSistemaSSO.AsString; } }


        /// <summary>
        /// Tem de ser TRUE para poder permitir carregamento de cartão
        /// </summary>
        public bool WebPermiteCarregamentoCredito { get { return false; } }
    }

    public class Security
    {
    }

    /// <summary>
    /// Each access to Params or Security builds a new instance. This is cheap because neither class
    /// holds state.
    /// </summary>
    public class Web
    {
        /// <summary>
        /// Callers always see the current configuration because no Params instance is kept.
        /// </summary>
        public Params Params { get { return new Params(); } }
        public Security Security { get { return new Security(); } }
    }
}
