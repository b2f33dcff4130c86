using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.BusinessLayer.Config;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE.Facturacao
{
    public class Facturacao
    {
        /// <summary>
        /// Every access builds a new Params; it holds no state, so each property reads the current
        /// configuration value.
        /// </summary>
        public Params Params { get { return new Params(); } }
    }
    public class Params
    {
        /// <summary>
        /// Falls back to the first meal period in the database when the configured ID matches none.
        /// Still returns null when no period exists at all.
        /// </summary>
        public Periodo PeriodoRefeicao 
        { 
            get 
            {
                Periodo retorno = Periodo.GetByID(ConfigParam.FacturacaoPeriodoRefeicao.AsLong);
                if (retorno == null)
                {
                    ProdPeriodoList refeicoes = new ProdPeriodoList(Sige3AppBase.Database);
                    // Loads every period just to take the first one, so the fallback depends on
                    // the order SelectAll returns.
                    refeicoes.SelectAll();
                    if (refeicoes.Count > 0)
                        retorno = refeicoes[0];
                }

                return retorno;
            } 
        }
        public bool DocumentoAnoTurma { get { return ConfigParam.FacturacaoDocumentoAnoTurma.AsBool; } }
        public bool EmitirAvencaParaOUtilizador { get { return ConfigParam.EmitirAvencaParaOUtilizador.AsBool;}}
        public bool AvencaNegativaDesconto { get { return ConfigParam.AvencaNegativaDesconto.AsBool; } }

        public bool UmDocumentoPorDependente { get { return ConfigParam.UmDocumentoPorDependente.AsBool; } }
        /// <summary>
        /// Devolve o tempo de tolerância da saída. Se o tempo de tolerância é ultrapassado 
        /// é emitido um documento com o prolongamento.
        /// </summary>
        public int ProlongamentoToleranciaSaida { get { return ConfigParam.ProlongamentoToleranciaSaida.AsInt; } }

        /// <summary>
        /// Devolve a hora inicial de tarifário de prolongamento de 15 minutos. Ex: 18:30:00
        /// </summary>
        public System.DateTime ProlongamentoHoraInicial { get { return ConfigParam.ProlongamentoHoraInicial.AsTime; } }
        public bool ForcaSelecaoUtilizador { get { return ConfigParam.ForcaSelecaoUtilizador.AsBool; } }

        /// <summary>
        /// Param.SIGE, MostraDiasDocumentos, Boolean
        /// Nos documentos para além da Data e da Hora, mostra os Dias de Emissão e Vencimento dos Documentos.
        /// Pode escolher quanto aos dias se são de calendário ou Úteis. Para dias Úteis são descontados 
        /// o Fim Semanas e Feriados.
        /// Datas dos sábados e Domingo não são descontáveis.
        /// Param.SIGE, MostraDiasDocumentosDiasUteis. 
        /// </summary>
        public bool MostraDiasDocumentos { get { return ConfigParam.MostraDiasDocumentos.AsBool; } }
        /// <summary>
        /// The product getters look up by the stored ID on every read; repeated access means
        /// repeated lookups.
        /// </summary>
        public Business.Produtos.Produto ProdutoFacturacaoProlongamento { get { return Business.Produtos.Produto.GetByID(ConfigParam.ProdutoFacturacaoProlongamento.AsLong); } }
        public Business.Produtos.Produto ProdutoLinhaValor { get { return Business.Produtos.Produto.GetByID(ConfigParam.ProdutoLinhaValor.AsLong); } }
        public Business.Utilizadores.Avencas.Periodicidade.AvencaPeriodicidade PeriodicidadeAvencaActividade { get { return Business.Utilizadores.Avencas.Periodicidade.AvencaPeriodicidade.GetByID(ConfigParam.PeriodicidadeAvencaActividade.AsLong); } }

        /// <summary>
        /// Se permite linhas negativas de produtos
        /// Param.SIGE, PermiteValorNegativoProduto, Boolean
        /// </summary>
        public bool PermiteValorNegativoProduto { get { return ConfigParam.PermiteValorNegativoProduto.AsBool; } }
        /// <summary>
        /// Unlike the other lookups, this one passes the application database explicitly.
        /// </summary>
        public Business.Planos.Plano PlanoTicket { get { return Business.Planos.Plano.GetByID(Sige3AppBase.Database, ConfigParam.PlanoTicket.AsLong); } }

        /// <summary>
        /// Se permite alterar/Apagar Linhas de um Documento. Quando está a false os botões de Apagar e as caixas de alteraração do valor de um documento ficam desabilitadas
        /// Param.SIGE, FacturacaoPermiteAlterarLinhas, Boolean
        /// </summary>
        public bool PermiteAlterarLinhas { get { return ConfigParam.FacturacaoPermiteAlterarLinhas.AsBool; } }
        
        /// <summary>
        /// Serve para bloquear para alteração os tipos de documentos que estão na Taxonomia.
        /// Para separar os Tipos de documentos são utilizados ";" e "," em alternativa Ex: 1;3;5;7,103,107
        /// Param.SIGE, TiposDocumentosBloqueados, TAX_TiposDocList
        /// </summary>
        public System.Collections.Generic.List<int> TiposDocumentosBloqueados { get { return ConfigParam.TiposDocumentosBloqueados.AsInt; } }

        public bool AvencaNegativa { get { return ConfigParam.AvencaNegativa.AsBool; } }

        public bool UsaDeferimentos { get { return ConfigParam.UsaDeferimentos.AsBool; } }

        public bool FacturaPendenteProcessaMulta { get { return ConfigParam.FacturaPendenteProcessaMulta.AsBool; } }

        /// <summary>
        /// Uses Select with the application database rather than GetByID, as the multa product
        /// below does.
        /// </summary>
        public Business.Produtos.Produto FacturaPendenteProduto { get { return Business.Produtos.Produto.Select(Sige3AppBase.Database, ConfigParam.FacturaPendenteProduto.AsLong); } }

        public double FacturaPendentePercentagem { get { return ConfigParam.FacturaPendentePercentagem.AsDouble; } }

        public Business.Produtos.Produto FacturaProdutoMulta { get { return Business.Produtos.Produto.Select(Sige3AppBase.Database, ConfigParam.FacturaProdutoMulta.AsLong); } }
        /// <summary>
        /// SIGE, SincronizarDadosClienteDependente, Boolean
        /// Sincroniza dados de morada (Nome, Email e Endereço) do encarregado de Educação com os dependentes.
        /// Se é que o dependente não for um encarregado de Educação
        /// </summary>
        public bool SincronizarDadosClienteDependente { get { return ConfigParam.SincronizarDadosClienteDependente.AsBool; } }

        /// <summary>
        /// Param.SIGE, DescontoAtividadeMaisBarata, INT, Indica o pá de atividade que o desconto será utilizado
        /// É utilizado nos casos de haver mais de 3 actividades no mesmo dia.
        /// </summary>
        public int DescontoAtividadeMaisBarata { get { return ConfigParam.DescontoAtividadeMaisBarata.AsInt; } }

        /// <summary>
        /// Param.SIGE, EnvioEmailIntervalo, INT, 
        /// Indica a hora base para o envio dos Emails.Com o valor do paÍmetro é subtraido 
        /// para ter a hora de envio dos emails.
        /// Qunado o paràmetro esta a 0 os emails não são enviados
        /// Se não estiver definido o valor por padrão é 3.
        /// </summary>
        public int EnvioEmailIntervalo { get { return ConfigParam.EnvioEmailIntervalo.Exists ? ConfigParam.EnvioEmailIntervalo.AsInt : 3; } }
    }
}
