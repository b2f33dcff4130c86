using QuabeLor.BusinessLayer.Config;
using QuabeLor.Business.Entidades;

namespace QuabeLor.Business.SIGE3.Sistema
{
    /// <summary>
    /// System settings. Every getter reads ConfigParam again on each access, and the entity getters
    /// run a lookup each time.
    /// </summary>
    public class Params
    {
        /// <summary>
        /// Irá utilizar o sistema de saldos em pontos e não em dinheiro
        /// </summary>
        public bool UsaSistemaPontos { get { return ConfigParam.UsaSistemaPontos.AsBool; } }

        /// <summary>
        /// Reads the UsaMBWayProprio parameter as a boolean.
        /// </summary>
        public bool UsaMBWayProprio { get { return ConfigParam.UsaMBWayProprio.AsBool; } }

        /// <summary>
        /// Sistema de ocorrências
        /// </summary>
        public bool UsaOcorrencias { get { return ConfigParam.UsaOcorrencias.AsBool; } }

        /// <summary>
        /// Entidade por defeito
        /// </summary>
        public Entidade EntidadePorDefeito { get { return Entidade.GetByID(ConfigParam.EntidadePorDefeito.AsLong); } }

        /// <summary>
        /// Entidade para o refeitório
        /// </summary>
        public Entidade EntidadeRefeicoes { get { return Entidade.GetByID(ConfigParam.EntidadeRefeicoes.AsLong); } }

        /// <summary>
        /// Não substitui o serial da máquina para bloquear instalações
        /// </summary>
        public bool NaoSubstituiserial { get { return ConfigParam.NaoSubstituiserial.AsBool; } }

        /// <summary>
        /// Login do webservice
        /// </summary>
        public string WebServiceLogin { get { return ConfigParam.WebServiceLogin.AsString; } }

        /// <summary>
        /// Password do webservice
        /// </summary>
        public string WebServicePassword { get { return ConfigParam.WebServicePassword.AsString; } }

        /// <summary>
        /// Password do webservice - usado para integração com a Inovar
        /// </summary>
        public string WebServicePasswordInovar { get { return ConfigParam.WebServicePasswordInovar.AsString; } }

        /// <summary>
        /// Password do webservice - usado para integração com a Edubox
        /// </summary>
        public string WebServicePasswordEdubox { get { return ConfigParam.WebServicePasswordEdubox.AsString; } }

        /// <summary>
        /// Password do webservice - usado para integração com a CodeVision
        /// </summary>
        public string WebServicePasswordCodevision { get { return ConfigParam.WebServicePasswordCodevision.AsString; } }

        /// <summary>
        /// Tolerância para entrar após início de aula/sala em minutos
        /// </summary>
        public int SalaTolerancia { get { return ConfigParam.SalaTolerancia.AsInt; } }


        /// <summary>
        /// Verifica acesso nas entradas
        /// </summary>
        public bool VerificaAcesso { get { return ConfigParam.VerificaAcesso.AsBool; } }

        /// <summary>
        /// Considera registo por RISI
        /// </summary>
        public bool UsaImportacaoRISI { get { return ConfigParam.UsaImportacaoRISI.AsBool; } }

        /// <summary>
        /// Usa anulação em conta corrente de utilizador
        /// </summary>
        public bool UsaAnulacaoEmContaUtilizador { get { return ConfigParam.UsaAnulacaoEmContaUtilizador.AsBool; } }

        /// <summary>
        /// Em caso de saida e entrada acompanhada irá usar leitor no terminal para cartões de encarregados de educação
        /// Se a colocar a 0, irá pedir login e senha do terminal
        /// </summary>
        public bool SaidaAcompanhadaUsaLeitor { get { return ConfigParam.SaidaAcompanhadaUsaLeitor.AsBool; } }

        /// <summary>
        /// Controla assiduidade. Se estiver a true, todos os alunos terão avisos quando estiverem com faltas ou atrasos pendentes
        ///  a não ser que este envio esteja bloqueado no Sibo
        ///  Com este parametro a 0, não envia nada ao aluno ou ao e.e
        /// </summary>
        public bool ControlaAssiduidade { get { return ConfigParam.ControlaAssiduidade.AsBool; } }

        /// <summary>
        /// Permite alterar a data de facturação ao facturar um mês
        /// </summary>
        public bool PodeAlterarDataFacturacao { get { return ConfigParam.PodeAlterarDataFacturacao.AsBool; } }

        
        //SIBS Gateway Entity ID
        public string SIBSGatewayEntityId { get { return ConfigParam.SIBSGatewayEntityId.AsString; } }
        //SIBS Gateway Password
        public string SIBSGatewayPassword { get { return ConfigParam.SIBSGatewayPassword.AsString; } }
        //SIBS Gateway User
        public string SIBSGatewayUserId { get { return ConfigParam.SIBSGatewayUserId.AsString; } }
        //SIBS Gateway Authorization Token
        public string SIBSGatewayAuthorizationToken { get { return ConfigParam.SIBSGatewayAuthorizationToken.AsString; } }
        //SIBS Decryption Key
        public string SIBSDecryptionKey { get { return ConfigParam.SIBSDecryptionKey.AsString; } }
        //SIBS ShopperResultUrl
        public string SIBShopperResultUrl { get { return ConfigParam.SIBShopperResultUrl.AsString; } }
        //SIBS Entidade
        public string SIBSEntidade { get { return ConfigParam.SIBSEntidade.AsString; } }
        //SIBS TESTE
        public bool SIBSTeste { get { return ConfigParam.SIBSTeste.AsBool; } }

        /// <summary>
        /// Uma só base partilhada por várias entidades
        /// </summary>
        public bool MultiEntidadeEmBaseDadosUnica { get { return ConfigParam.MultiEntidadeEmBaseDadosUnica.AsBool; } }

        /// <summary>
        /// Uma só base partilhada por vários estabelecimentos do mesmo grupo
        /// Cada um com acesso apenas aos seus dados
        /// </summary>
        public bool MultiEstabelecimentoEmBaseDadosUnica
        {
            // The flag alone is not enough. Multi-establishment mode also needs no sync state
            // records and exactly one establishment with a server name.
            get
            {
                // Establishments without a server name are dropped before counting, so only those
                // with one count towards the single-establishment rule.
                EstablecimentoList list = EstablecimentoList.GetAll();
                list.RemoveAll(p => string.IsNullOrEmpty(p.ServerName));

                // Evaluation short-circuits left to right. The sync state query runs first, and
                // the establishment count and config flag are checked only if it returns nothing.
                return (QuabeLor.Sige3.ArtigosApoio.EstadoSincronizacaoList.GetAll(QuabeLor.Sige3.Business.Sige3AppBase.Database).Count == 0)
                    && (list.Count==1)
                    && ConfigParam.MultiEstabelecimentoEmBaseDadosUnica.AsBool;
            }
        }

        /// <summary>
        /// Permite omitir a identificação de uma pasta do carrogamento, utilizado em carregamentos sociais, o utilizador que realiza o pedido de carregamento define esse campo
        /// </summary>
        public bool CarregamentoSocial { get { return ConfigParam.CarregamentoSocial.AsBool; } }

        /// <summary>
        ///  Cabeçalho utilizado para identificar o cartão do carregamento social de terceiro
        /// </summary>
        public string CarregamentoSocialCabecalho { get { return ConfigParam.CarregamentoSocialCabecalho.AsString; } }
    }

    public class Security
    {
    }

    /// <summary>
    /// Each access to Params or Security builds a new instance, so reads always reflect the current
    /// configuration.
    /// </summary>
    public class Sistema
    {
        public Params Params { get { return new Params(); } }
        public Security Security { get { return new Security(); } }
    }
}
