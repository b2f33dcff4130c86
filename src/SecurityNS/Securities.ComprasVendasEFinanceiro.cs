/*
 * Declares permission flags for products, restaurant, menus, stock, tickets and finance as static
 * ProfileAction properties grouped in nested static classes, with Description and DefaultValue
 * attributes carried as metadata on each flag. Each nested class with a static constructor calls
 * its own Refresh, which fills every property by passing a string key to Securities.GetValue.
 * Refresh is internal, so other code in the assembly can call it again to reload the flags.
 * Financeiro.Refresh reloads its own flags first and then calls the Refresh of its nested classes
 * in a fixed order. Each property has a private setter, so the Refresh methods are the only
 * writers shown here.
 */
using System.ComponentModel;
using QuabeLor.Business.ProfileActions;

namespace SecurityNS
{
    public static partial class Securities
    {
        public static partial class ComprasVendasCarregamentos
        {
            public static partial class Produtos
            {
                /// <summary>
                /// Each Description text is metadata attached to the flag and is not used by any
                /// code here. Unlike the nested classes below, these Produtos properties get no
                /// static constructor or Refresh method in this code, so none of them is assigned
                /// here.
                /// </summary>
                [Description("Fornecedor de produto")]
                public static ProfileAction ProdutoFornecedor { get; private set; }
                [Description("Escalões de produtos")]
                public static ProfileAction EscaloesProd { get; private set; }
                [Description("Foto produto")]
                public static ProfileAction FotoProd { get; private set; }
                [Description("Restrições de produto")]
                public static ProfileAction RestricoesProd { get; private set; }
                [Description("Movimentos produto")]
                public static ProfileAction Movimentos { get; private set; }
                [Description("Alterar Perfil financeiro a produtos")]
                public static ProfileAction AlterarPerfil { get; private set; }
                [Description("Alterar propriedades gerais de produtos")]
                public static ProfileAction PropriedadesGerais { get; private set; }
                [Description("Alterar grupos de produtos")]
                public static ProfileAction AlterarGrupos { get; private set; }
                [Description("Alterar stock produtos")]
                public static ProfileAction AlterarStock { get; private set; }
                [Description("Alterar desconto produtos")]
                public static ProfileAction AlterarDesconto { get; private set; }
                [Description("Restrições do produto")]
                public static ProfileAction AlterarRestricoes { get; private set; }
                [Description("Preço por escalão")]
                public static ProfileAction AlterarEscaloes { get; private set; }
                [Description("Alterar cores")]
                public static ProfileAction AlterarCores { get; private set; }
                [Description("Alterar Páginas")]
                public static ProfileAction AlterarPaginas { get; private set; }
                /// <summary>
                /// DefaultValue(false) is attribute metadata only and does not set the property.
                /// The runtime value of this flag comes from whichever code assigns it, not from
                /// the attribute.
                /// </summary>
                [DefaultValue(false)]
                [Description("Gestão de pontos produtos")]
                public static ProfileAction GestaoPontosProdutos { get; private set; }
                [DefaultValue(false)]
                [Description("Gestão de pontos histórico")]
                public static ProfileAction GestaoPontosHistorico { get; private set; }
                /// <summary>
                /// This is one of the few flags marked DefaultValue(true), so anything that reads
                /// defaults through the attribute treats it differently from the false-marked flags
                /// around it. The property itself still starts unset until assigned.
                /// </summary>
                [DefaultValue(true)]
                [Description("Nota de Crédito Produtos")]
                public static ProfileAction NotaCreditoProdutos { get; private set; }

                /// <summary>
                /// Holds one flag per product tab, reloaded as a group by its own Refresh. The
                /// class-level Description groups these flags under one label.
                /// </summary>
                [Description("Separadores de produtos")]
                public static class ProdTabs
                {
                    /// <summary>
                    /// The runtime runs this static constructor once, before the first access to
                    /// any ProdTabs member, so callers never read a tab flag before Refresh has run
                    /// at least once.
                    /// </summary>
                    static ProdTabs()
                    {
                        Refresh();
                    }

                    /// <summary>
                    /// Reloads all six tab flags from Securities.GetValue and overwrites whatever
                    /// they held before. The assignments run one after another, so code that reads
                    /// these flags during a later Refresh can see some new values mixed with old
                    /// ones.
                    /// </summary>
                    internal static void Refresh()
                    {
                        // Each key string matches the property name exactly, including case, so
                        // tabAgenda is fetched with "tabAgenda" and TabParque with "TabParque".
                        // Renaming a property without changing its string keeps the old key.
                        tabAgenda = Securities.GetValue("tabAgenda");
                        tabPaginas = Securities.GetValue("tabPaginas");
                        tabOutroPreco = Securities.GetValue("tabOutroPreco");
                        TabParque = Securities.GetValue("TabParque");
                        TabSubsidios = Securities.GetValue("TabSubsidios");
                        TabDetalhe = Securities.GetValue("TabDetalhe");
                    }

                    /// <summary>
                    /// DefaultValue(false) marks this tab as off by default in metadata only. The
                    /// value actually in use is the one GetValue returned during the last Refresh.
                    /// </summary>
                    [DefaultValue(false)]
                    [Description("Produto - Separador Agenda")]
                    public static ProfileAction tabAgenda { get; private set; }
                    [Description("Produto - Separador Páginas")]
                    public static ProfileAction tabPaginas { get; private set; }
                    [Description("Produto - Separador Outro preço")]
                    public static ProfileAction tabOutroPreco { get; private set; }
                    [DefaultValue(false)]
                    [Description("Produto - Separador Parque")]
                    public static ProfileAction TabParque { get; private set; }
                    [Description("Produto - Separador Subsídios")]
                    public static ProfileAction TabSubsidios { get; private set; }
                    [Description("Produto - Separador Detalhe")]
                    public static ProfileAction TabDetalhe { get; private set; }
                }

                /// <summary>
                /// Groups the two park flags for products. DefaultValue(false) here sits on the
                /// class itself, which only adds metadata to the type and sets no member.
                /// </summary>
                [DefaultValue(false)]
                [Description("Parques")]
                public static class Parques
                {
                    /// <summary>
                    /// Runs once on first use of Parques and loads both park flags, so neither is
                    /// read before its first assignment.
                    /// </summary>
                    static Parques()
                    {
                        Refresh();
                    }

                    /// <summary>
                    /// Fetches the postpaid flag and then the prepaid flag from Securities.GetValue
                    /// with keys equal to their property names. Calling it again replaces both
                    /// values with fresh lookups.
                    /// </summary>
                    internal static void Refresh()
                    {
                        ParquePosProduto = Securities.GetValue("ParquePosProduto");
                        ParquePreProduto = Securities.GetValue("ParquePreProduto");
                    }

                    [DefaultValue(false)]
                    [Description("Parque pós-pago")]
                    public static ProfileAction ParquePosProduto { get; private set; }
                    [DefaultValue(false)]
                    [Description("Parques pré-pago")]
                    public static ProfileAction ParquePreProduto { get; private set; }

                }
            }

            /// <summary>
            /// Restaurant permissions, reloaded independently of Produtos because this class has
            /// its own static constructor and Refresh. The DefaultValue attribute on the class is
            /// metadata only.
            /// </summary>
            [DefaultValue(false)]
            [Description("Restaurante")]
            public static class Restaurante
            {

                /// <summary>
                /// Guarantees Facturar and TalaoDespesa are loaded before any code reads them,
                /// since the runtime runs this constructor ahead of the first member access.
                /// </summary>
                static Restaurante()
                {
                    Refresh();
                }

                /// <summary>
                /// Reloads the invoicing flag and the expense-slip flag. The key "Facturar" keeps
                /// that exact spelling, and it must stay in step with whatever the stored key uses,
                /// because the lookup is by string.
                /// </summary>
                internal static void Refresh()
                {
                    Facturar = Securities.GetValue("Facturar");
                    TalaoDespesa = Securities.GetValue("TalaoDespesa");
                }

                [DefaultValue(false)]
                [Description("Faturar")]
                public static ProfileAction Facturar { get; private set; }
                [DefaultValue(false)]
                [Description("Talão de despesa")]
                public static ProfileAction TalaoDespesa { get; private set; }
            }

            /// <summary>
            /// Menu permissions, loaded lazily on first access through the static constructor and
            /// reloadable through Refresh.
            /// </summary>
            [DefaultValue(false)]
            [Description("Ementas")]
            public static class Ementas
            {
                static Ementas()
                {
                    Refresh();
                }

                /// <summary>
                /// Loads the three menu flags in declaration order. The EscaloesConsumoPrato flag
                /// reuses its own name as both key and Description text.
                /// </summary>
                internal static void Refresh()
                {
                    MenuAgendas = Securities.GetValue("MenuAgendas");
                    Menus = Securities.GetValue("Menus");
                    EscaloesConsumoPrato = Securities.GetValue("EscaloesConsumoPrato");
                }

                [DefaultValue(false)]
                [Description("Agendas de menus")]
                public static ProfileAction MenuAgendas { get; private set; }
                [DefaultValue(false)]
                [Description("Menus")]
                public static ProfileAction Menus { get; private set; }
                [DefaultValue(false)]
                [Description("EscaloesConsumoPrato")]
                public static ProfileAction EscaloesConsumoPrato { get; private set; }
            }

            /// <summary>
            /// Stock-movement permissions. Unlike most sibling classes, none of its flags carries a
            /// DefaultValue attribute.
            /// </summary>
            [Description("POSEntradas")]
            public static class POSEntradas
            {
                /// <summary>
                /// The runtime runs this once before the first access to POSEntradas, so the four
                /// stock flags are filled before anyone reads them.
                /// </summary>
                static POSEntradas()
                {
                    Refresh();
                }

                /// <summary>
                /// Reloads the stock-out, stock-in, transfer and requisition flags from
                /// Securities.GetValue in that order, each keyed by its property name.
                /// </summary>
                internal static void Refresh()
                {
                    SaidaStock = Securities.GetValue("SaidaStock");
                    EntradaStock = Securities.GetValue("EntradaStock");
                    TransferirStock = Securities.GetValue("TransferirStock");
                    Requisicoes = Securities.GetValue("Requisicoes");
                }

                [Description("Saída de Stock")]
                public static ProfileAction SaidaStock { get; private set; }
                [Description("Entrada de Stock")]
                public static ProfileAction EntradaStock { get; private set; }
                [Description("Transferir Stock")]
                public static ProfileAction TransferirStock { get; private set; }
                [Description("Requisições")]
                public static ProfileAction Requisicoes { get; private set; }

            }

            /// <summary>
            /// Ticket permissions. All seven flags are marked DefaultValue(false) in metadata, and
            /// their real values still come from Refresh.
            /// </summary>
            [DefaultValue(false)]
            [Description("Senhas")]
            public static class Senhas
            {
                /// <summary>
                /// Loads the ticket flags once on first access to Senhas.
                /// </summary>
                static Senhas()
                {
                    Refresh();
                }

                /// <summary>
                /// Fetches seven ticket flags, one GetValue call per property, keyed by the exact
                /// property names. Adding a new flag to this class needs both a property and a line
                /// here, or the new property stays unassigned.
                /// </summary>
                internal static void Refresh()
                {
                    SenhasPesquisar = Securities.GetValue("SenhasPesquisar");
                    SenhasAnular = Securities.GetValue("SenhasAnular");
                    SenhasReimprimir = Securities.GetValue("SenhasReimprimir");
                    SenhasListar = Securities.GetValue("SenhasListar");
                    SenhasCriar = Securities.GetValue("SenhasCriar");
                    SenhasRefeicao = Securities.GetValue("SenhasRefeicao");
                    // ConsumirOntem is the flag for consuming tickets against the previous day. It
                    // is loaded last, but no later code here depends on that order.
                    ConsumirOntem = Securities.GetValue("ConsumirOntem");
                }

                [DefaultValue(false)]
                [Description("Pesquisar senhas")]
                public static ProfileAction SenhasPesquisar { get; private set; }
                [DefaultValue(false)]
                [Description("Anular senhas")]
                public static ProfileAction SenhasAnular { get; private set; }
                [DefaultValue(false)]
                [Description("Reimprimir senhas")]
                public static ProfileAction SenhasReimprimir { get; private set; }
                [DefaultValue(false)]
                [Description("Listar senhas")]
                public static ProfileAction SenhasListar { get; private set; }
                [DefaultValue(false)]
                [Description("Criar senhas")]
                public static ProfileAction SenhasCriar { get; private set; }
                [DefaultValue(false)]
                [Description("Senhas de refeição")]
                public static ProfileAction SenhasRefeicao { get; private set; }
                [DefaultValue(false)]
                [Description("Consumir senhas para o dia anterior")]
                public static ProfileAction ConsumirOntem { get; private set; }
            }



            /// <summary>
            /// Holds a single flag for school textbook orders, with the same
            /// static-constructor-plus-Refresh pattern as the larger groups.
            /// </summary>
            [Description("Encomendas de Manuais Escolares")]
            public static class EncomendasManuaisEscolares
            {
                /// <summary>
                /// Runs once before the first access to EncomendasManuaisEscolares, so its single
                /// flag is loaded before it is read.
                /// </summary>
                static EncomendasManuaisEscolares()
                {
                    Refresh();
                }

                /// <summary>
                /// Reloads the one textbook-order agenda flag. The key string is the full property
                /// name.
                /// </summary>
                internal static void Refresh()
                {
                    AgendaManuaisEscolaresEncomendas = Securities.GetValue("AgendaManuaisEscolaresEncomendas");
                }

                [Description("Agenda de manuais escolares - Encomendas")]
                public static ProfileAction AgendaManuaisEscolaresEncomendas { get; private set; }
            }
        }

        [Description("Financeiro")]
        public static partial class Financeiro
        {
            /// <summary>
            /// Runs once, before the first access to any Financeiro member, and performs the full
            /// Financeiro reload including the nested groups named in Refresh.
            /// </summary>
            static Financeiro()
            {
                Refresh();
            }

            /// <summary>
            /// Reloads the fifteen finance flags declared directly in Financeiro, then cascades
            /// into the nested groups, so one call refreshes the whole finance tree. Code that
            /// wants fresh finance permissions needs only this call, not one per nested class.
            /// </summary>
            internal static void Refresh()
            {
                // The order of these assignments follows no grouping and does not affect the
                // results, because each GetValue call is independent and keyed by its own string.
                AtribuicaoRefMB = Securities.GetValue("AtribuicaoRefMB");
                TerceirosFornecedores = Securities.GetValue("TerceirosFornecedores");
                CarregamentoAutomatico = Securities.GetValue("CarregamentoAutomatico");
                TerceirosDependentes = Securities.GetValue("TerceirosDependentes");
                TerceirosClientes = Securities.GetValue("TerceirosClientes");
                RetencaoFonte = Securities.GetValue("RetencaoFonte");
                PerfisFinanceiros = Securities.GetValue("PerfisFinanceiros");
                TransferenciaCaixas = Securities.GetValue("TransferenciaCaixas");
                FechoMes = Securities.GetValue("FechoMes");
                IntegrarEmSerie = Securities.GetValue("IntegrarEmSerie");
                FechoMesDetalhes = Securities.GetValue("FechoMesDetalhes");
                AlterarModosPagamento = Securities.GetValue("AlterarModosPagamento");
                AlterarDeferimentos = Securities.GetValue("AlterarDeferimentos");
                EstornarDocumento = Securities.GetValue("EstornarDocumento");
                Retencao = Securities.GetValue("Retencao");

                // Calling a nested Refresh is a static member access, so if that nested class has
                // not been used yet its static constructor runs first and calls Refresh itself. On
                // that first cascade each nested flag is therefore fetched twice, with the same
                // result unless GetValue returns something different between the calls.
                ModosPagamentos.Refresh();
                Processamentos.Refresh();
                Contas.Refresh();
                // Configuracao and ContaAnalitica take part in the same cascade as the nested
                // classes declared below, so they reload whenever Financeiro.Refresh runs.
                Configuracao.Refresh();
                ContaAnalitica.Refresh();
                CarregamentoSocial.Refresh();
            }

            /// <summary>
            /// AtribuicaoRefMB is marked DefaultValue(false) in metadata, and its actual value is
            /// set by Financeiro.Refresh.
            /// </summary>
            [DefaultValue(false)]
            [Description("Atribuição de referência MB")]
            public static ProfileAction AtribuicaoRefMB { get; private set; }

            /// <summary>
            /// Retencao is one of the few finance flags marked DefaultValue(true). It is loaded
            /// last among the direct finance flags, just before the nested cascade begins.
            /// </summary>
            [DefaultValue(true)]
            [Description("Adicionar retenção")]
            public static ProfileAction Retencao { get; private set; }
            
            /// <summary>
            /// Flags without a DefaultValue attribute, such as this one, carry no default in
            /// metadata at all, which differs from carrying false.
            /// </summary>
            [Description("Terceiros fornecedores")]
            public static ProfileAction TerceirosFornecedores { get; private set; }
            [Description("Carregamento automático")]
            public static ProfileAction CarregamentoAutomatico { get; private set; }
            [Description("Terceiros dependentes")]
            public static ProfileAction TerceirosDependentes { get; private set; }
            [Description("Clientes")]
            public static ProfileAction TerceirosClientes { get; private set; }
            [DefaultValue(false)]
            [Description("Retenção na fonte Produtos")]
            public static ProfileAction RetencaoFonte { get; private set; }
            [Description("Perfis Financeiros")]
            public static ProfileAction PerfisFinanceiros { get; private set; }
            [Description("Transferências entre caixas")]
            public static ProfileAction TransferenciaCaixas { get; private set; }
            [DefaultValue(false)]
            [Description("Integrar e desintegrar em série")]
            public static ProfileAction IntegrarEmSerie { get; private set; }
            [DefaultValue(false)]
            [Description("Fecho do mês")]
            public static ProfileAction FechoMes { get; private set; }
            [DefaultValue(false)]
            [Description("Fechos de mês - detalhes")]
            public static ProfileAction FechoMesDetalhes { get; private set; }
            [Description("Alterar modos de pagamento de documentos")]
            public static ProfileAction AlterarModosPagamento { get; private set; }
            [Description("Estornar documentos Gestor")]
            public static ProfileAction EstornarDocumento { get; private set; }
            [DefaultValue(false)]
            [Description("Alterar deferimentos")]
            public static ProfileAction AlterarDeferimentos { get; private set; }
            /// <summary>
            /// Payment-method permissions, reloaded both by its own static constructor and as part
            /// of Financeiro.Refresh.
            /// </summary>
            [Description("Modos de Pagamento")]
            public static class ModosPagamentos
            {
                /// <summary>
                /// Runs once before the first access to ModosPagamentos, so its three flags are
                /// loaded before they are read, even if Financeiro was never touched.
                /// </summary>
                static ModosPagamentos()
                {
                    Refresh();
                }

                /// <summary>
                /// Loads the bank-account flag and the two payment-terminal flags. TerminalTPA and
                /// TerminaisTPAPosto use different keys and are stored separately.
                /// </summary>
                internal static void Refresh()
                {
                    ContasBancarias = Securities.GetValue("ContasBancarias");
                    TerminalTPA = Securities.GetValue("TerminalTPA");
                    TerminaisTPAPosto = Securities.GetValue("TerminaisTPAPosto");
                }

                [DefaultValue(false)]
                [Description("Contas bancárias")]
                public static ProfileAction ContasBancarias { get; private set; }
                [Description("Terminal TPA")]
                public static ProfileAction TerminalTPA { get; private set; }
                [DefaultValue(false)]
                [Description("Terminal TPA Postos")]
                public static ProfileAction TerminaisTPAPosto { get; private set; }
            }

            /// <summary>
            /// Social top-up permissions. Financeiro.Refresh calls this group last in its cascade.
            /// </summary>
            [Description("Carregamento Social")]
            public static class CarregamentoSocial
            {
                /// <summary>
                /// Runs once before the first access to CarregamentoSocial and loads both of its
                /// flags.
                /// </summary>
                static CarregamentoSocial()
                {
                    Refresh();
                }

                /// <summary>
                /// Reloads the document flag and the cash-closing flag for social top-ups, keyed by
                /// their property names.
                /// </summary>
                internal static void Refresh()
                {
                    CarregamentoSocialDocumento = Securities.GetValue("CarregamentoSocialDocumento");
                    CarregamentoSocialFechoCaixa = Securities.GetValue("CarregamentoSocialFechoCaixa");
                }

                [DefaultValue(false)]
                [Description("Carregamento Social Documento")]
                public static ProfileAction CarregamentoSocialDocumento { get; private set; }
                [DefaultValue(false)]
                [Description("Carregamento Social Fecho de Caixa")]
                public static ProfileAction CarregamentoSocialFechoCaixa { get; private set; }
            }

            /// <summary>
            /// The largest finance group, covering batch and automated operations such as payment
            /// references, receipts, emails, accounting exports and point processing.
            /// </summary>
            [Description("Processamentos")]
            public static class Processamentos
            {
                /// <summary>
                /// Runs once before the first access to Processamentos, so all of its flags are
                /// loaded before the first read.
                /// </summary>
                static Processamentos()
                {
                    Refresh();
                }

                /// <summary>
                /// Issues one GetValue call per flag, twenty-seven in all, and replaces every value
                /// on each call. Every property in this class has a matching line here, so a new
                /// flag needs both.
                /// </summary>
                internal static void Refresh()
                {
                    ProcessRefMB = Securities.GetValue("ProcessRefMB");
                    ExportRefMB = Securities.GetValue("ExportRefMB");
                    ProcessamentoAuto = Securities.GetValue("ProcessamentoAuto");
                    VendaMultipla = Securities.GetValue("VendaMultipla");
                    // The keys "PorcessarRecibo" and "ImporessaoEmSerie" are spelled exactly like
                    // their properties. Since lookup is by string, changing the spelling on either
                    // side alone changes which entry is fetched.
                    PorcessarRecibo = Securities.GetValue("PorcessarRecibo");
                    ImporessaoEmSerie = Securities.GetValue("ImporessaoEmSerie");
                    IntegracaoSerie = Securities.GetValue("IntegracaoSerie");
                    AvencasMultiplas = Securities.GetValue("AvencasMultiplas");
                    ProcessamentoMultibanco = Securities.GetValue("ProcessamentoMultibanco");
                    RetirarAvencas = Securities.GetValue("RetirarAvencas");
                    // IntegrarDesintegrarSerie here and IntegrarEmSerie in Financeiro use
                    // different keys, so the two flags are stored and reloaded independently even
                    // though their descriptions overlap.
                    IntegrarDesintegrarSerie = Securities.GetValue("IntegrarDesintegrarSerie");
                    DebitoDirecto = Securities.GetValue("DebitoDirecto");
                    EnviarDocumentos = Securities.GetValue("EnviarDocumentos");
                    RecibosSerie = Securities.GetValue("RecibosSerie");
                    LiquidarSerie = Securities.GetValue("LiquidarSerie");
                    LiquidarAdiantamentos = Securities.GetValue("LiquidarAdiantamentos");
                    GerirProlongamentos = Securities.GetValue("GerirProlongamentos");
                    EnviarEmails = Securities.GetValue("EnviarEmails");
                    ProcessContabilistico = Securities.GetValue("ProcessContabilistico");
                    ProcessContabConfig = Securities.GetValue("ProcessContabConfig");
                    ProcessContabImprimir = Securities.GetValue("ProcessContabImprimir");
                    ProcessamentoMB = Securities.GetValue("ProcessamentoMB");
                    ProcessamentoFORgest = Securities.GetValue("ProcessamentoFORgest");
                    ProcessamentoPontos = Securities.GetValue("ProcessamentoPontos");
                    ProcessamentoAnularRefeicoes = Securities.GetValue("ProcessamentoAnularRefeicoes");
                    ProcessamentoCarregamentosIfThen = Securities.GetValue("ProcessamentoCarregamentosIfThen");
                    ContabilidadeMultiplos = Securities.GetValue("ContabilidadeMultiplos");
                }
                /// <summary>
                /// The Description on ProcessRefMB speaks of exporting references, and the one on
                /// ExportRefMB speaks of processing movements. The attribute text is separate from
                /// the key, which is always the property name.
                /// </summary>
                [DefaultValue(false)]
                [Description("Exportar referências MB")]
                public static ProfileAction ProcessRefMB { get; private set; }
                [DefaultValue(false)]
                [Description("Processar movimentos MB")]
                public static ProfileAction ExportRefMB { get; private set; }
                [DefaultValue(false)]
                [Description("Processamento automático")]
                public static ProfileAction ProcessamentoAuto { get; private set; }
                /// <summary>
                /// VendaMultipla carries no DefaultValue attribute, and its Description ends with a
                /// question mark, shown exactly as written.
                /// </summary>
                [Description("Vendas múltiplas ?")]
                public static ProfileAction VendaMultipla { get; private set; }
                [DefaultValue(false)]
                [Description("Processamento de recibos")]
                public static ProfileAction PorcessarRecibo { get; private set; }
                [Description("Impressão em série de documentos")]
                public static ProfileAction ImporessaoEmSerie { get; private set; }
                [DefaultValue(false)]
                [Description("Integração em série")]
                public static ProfileAction IntegracaoSerie { get; private set; }
                [DefaultValue(false)]
                [Description("Adicionar avenças a múltiplos alunos")]
                public static ProfileAction AvencasMultiplas { get; private set; }
                [DefaultValue(false)]
                [Description("Retirar avenças múltiplos alunos")]
                public static ProfileAction RetirarAvencas { get; private set; }
                [DefaultValue(false)]
                [Description("Processamento Multibanco")]
                public static ProfileAction ProcessamentoMultibanco { get; private set; }
                [DefaultValue(false)]
                [Description("Integrar desintegrar em série")]
                public static ProfileAction IntegrarDesintegrarSerie { get; private set; }
                [DefaultValue(false)]
                [Description("Gerar ficheiro de débito direto")]
                public static ProfileAction DebitoDirecto { get; private set; }
                [Description("Enviar documentos por email")]
                public static ProfileAction EnviarDocumentos { get; private set; }
                [DefaultValue(false)]
                [Description("Emitir recibos em série")]
                public static ProfileAction RecibosSerie { get; private set; }
                [DefaultValue(false)]
                [Description("Liquidar documentos em séria")]
                public static ProfileAction LiquidarSerie { get; private set; }
                [DefaultValue(false)]
                [Description("Liquidar Adiantamentos")]
                public static ProfileAction LiquidarAdiantamentos { get; private set; }
                [DefaultValue(false)]
                [Description("Gerir prolongamentos")]
                public static ProfileAction GerirProlongamentos { get; private set; }
                /// <summary>
                /// ProcessamentoAnularRefeicoes and ProcessamentoCarregamentosIfThen carry no
                /// DefaultValue attribute, unlike most flags in this group.
                /// </summary>
                [Description("Anular refeições")]
                public static ProfileAction ProcessamentoAnularRefeicoes { get; private set; }
                [Description("Processamento de carregamentos if then")]
                public static ProfileAction ProcessamentoCarregamentosIfThen { get; private set; }
                [DefaultValue(false)]
                [Description("Enviar notificações de dívida")]
                public static ProfileAction EnviarEmails { get; private set; }
                [DefaultValue(false)]
                [Description("Processamento contabilístico")]
                public static ProfileAction ProcessContabilistico { get; private set; }
                [DefaultValue(false)]
                [Description("Processamento contabilístico configuração")]
                public static ProfileAction ProcessContabConfig { get; private set; }
                [DefaultValue(false)]
                [Description("Process contabilístico imprimir")]
                public static ProfileAction ProcessContabImprimir { get; private set; }
                [DefaultValue(false)]
                [Description("Processamento Multibanco(com entidade própria)")]
                public static ProfileAction ProcessamentoMB { get; private set; }
                [DefaultValue(false)]
                [Description("Processamento FORgest")]
                public static ProfileAction ProcessamentoFORgest { get; private set; }
                [DefaultValue(false)]
                [Description("Processamento de pontos")]
                public static ProfileAction ProcessamentoPontos { get; private set; }
                [DefaultValue(false)]
                [Description("Atribuir configurações de contabilidade a multiplos clientes")]
                public static ProfileAction ContabilidadeMultiplos { get; private set; }
                
            }

            [Description("Contas")]
            public static partial class Contas
            {
                /// <summary>
                /// Runs once before the first access to Contas, and Financeiro.Refresh reloads this
                /// group again as part of its cascade.
                /// </summary>
                static Contas()
                {
                    Refresh();
                }

                /// <summary>
                /// Reloads the account-related flags, one GetValue per key, in a fixed order that
                /// only affects the sequence of lookups.
                /// </summary>
                internal static void Refresh()
                {
                    ContasDinamicas = Securities.GetValue("ContasDinamicas");
                    SubstituicaoContas = Securities.GetValue("SubstituicaoContas");
                    PlanoContas = Securities.GetValue("PlanoContas");
                    PlanosContaCorrente = Securities.GetValue("PlanosContaCorrente");
                    // The CriarConta keys and CriarSuplemento and CriarVisitaEstudo control
                    // separate account-creation actions, and each one is fetched on its own.
                    CriarContaSMS = Securities.GetValue("CriarContaSMS");
                    CriarContaArtigosApoio = Securities.GetValue("CriarContaArtigosApoio");
                    CriarContaAutoConsumo = Securities.GetValue("CriarContaAutoConsumo");
                    CriarContaLivros = Securities.GetValue("CriarContaLivros");
                    CriarContaSubsidiada = Securities.GetValue("CriarContaSubsidiada");
                    ContasCorrentes = Securities.GetValue("ContasCorrentes");
                    CarregarConta = Securities.GetValue("CarregarConta");
                    ContasUtilizador = Securities.GetValue("ContasUtilizador");
                    // ContasAtribuicaoCodigo is assigned here like every other account flag, with
                    // the same string key as its member name.
                    ContasAtribuicaoCodigo = Securities.GetValue("ContasAtribuicaoCodigo");
                    CriarSuplemento = Securities.GetValue("CriarSuplemento");
                    CriarVisitaEstudo = Securities.GetValue("CriarVisitaEstudo");
                }
                /// <summary>
                /// ContasDinamicas and SubstituicaoContas are marked DefaultValue(false). Their
                /// sibling account flags carry no default attribute.
                /// </summary>
                [DefaultValue(false)]
                [Description("Contas dinâmicas")]
                public static ProfileAction ContasDinamicas { get; private set; }
                [DefaultValue(false)]
                [Description("Substituição de contas")]
                public static ProfileAction SubstituicaoContas { get; private set; }
                [Description("Plano de contas")]
                public static ProfileAction PlanoContas { get; private set; }
                [Description("Planos conta corrente")]
                public static ProfileAction PlanosContaCorrente { get; private set; }
                [DefaultValue(false)]
                [Description("Criar conta de SMS")]
                public static ProfileAction CriarContaSMS { get; private set; }
                [Description("Criar conta de artigos de apoio")]
                public static ProfileAction CriarContaArtigosApoio { get; private set; }
                [Description("Criar conta de auto consumo")]
                public static ProfileAction CriarContaAutoConsumo { get; private set; }
                [Description("Criar conta de suplementos")]
                public static ProfileAction CriarSuplemento { get; private set; }
                [Description("Criar conta de manuais escolares")]
                public static ProfileAction CriarContaLivros { get; private set; }
                [Description("Criar conta de subsidiada")]
                public static ProfileAction CriarContaSubsidiada { get; private set; }
                [Description("Criar conta de visita de estudo")]
                public static ProfileAction CriarVisitaEstudo { get; private set; }
                /// <summary>
                /// ContasCorrentes, CarregarConta and ContasUtilizador are reloaded near the end of
                /// Contas.Refresh, and every call to it overwrites them.
                /// </summary>
                [Description("Contas Correntes")]
                public static ProfileAction ContasCorrentes { get; private set; }
                [Description("Carregar conta")]
                public static ProfileAction CarregarConta { get; private set; }
                [Description("Contas utilizador")]
                public static ProfileAction ContasUtilizador { get; private set; }

            }
        }
    }
}
