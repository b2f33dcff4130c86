/*
 * Exposes permission entries as ProfileAction values, grouped into nested static classes under
 * Securities.ComprasVendasCarregamentos, one class per area. Each class's internal Refresh method
 * fills its properties by passing a string key to Securities.GetValue. Every class here except POS
 * calls Refresh from a static constructor, so values are loaded before any member is first read.
 * Calling Refresh again reloads the values, and Produtos and Refeicoes pass that reload on to
 * ProdTabs, Parques and Penalizacoes. Properties have private setters, so outside code only reads
 * them; the Description and DefaultValue attributes are System.ComponentModel metadata and set no
 * values.
 */
namespace SecurityNS
{
    using QuabeLor.Business.ProfileActions;
    using QuabeLor.Strings;
    using System.ComponentModel;

    public static partial class Securities
    {
        public static partial class ComprasVendasCarregamentos
        {
            /// <summary>
            /// Holds the five Caixa entries. The Description attribute stores display text as
            /// metadata and has no part in loading; the property values come only from Refresh.
            /// </summary>
            [Description("Caixa")]
            public static class Caixa
            {
                /// <summary>
                /// The runtime runs this once, before the first access to any static member of
                /// Caixa. If that first access is itself a call to Refresh, Refresh runs twice,
                /// once here and once for the caller, so each key is looked up twice on that first
                /// call.
                /// </summary>
                static Caixa()
                {
                    // Loading from the static constructor means the first read of any property
                    // already sees a value from Securities.GetValue. After that, Refresh runs
                    // again only when some code calls it.
                    Refresh();
                }

                /// <summary>
                /// Overwrites all five properties with fresh results from Securities.GetValue, one
                /// key per property. Each key string is the name of the property it fills, so
                /// "FecharCaixa" fills FecharCaixa. The keys are literals rather than nameof(...),
                /// so renaming a property leaves its key string as written. Because the properties
                /// are static, a later call replaces the value for every reader at once.
                /// </summary>
                internal static void Refresh()
                {
                    POSAbrirGaveta = Securities.GetValue("POSAbrirGaveta");
                    ImprimirFecho = Securities.GetValue("ImprimirFecho");
                    FecharCaixa = Securities.GetValue("FecharCaixa");
                    AbrirCaixa = Securities.GetValue("AbrirCaixa");
                    FechoCaixas = Securities.GetValue("FechoCaixas");
                }

                /// <summary>
                /// The private setter means only Refresh, inside Caixa, assigns this. Callers
                /// always see the value stored by the most recent Refresh.
                /// </summary>
                [Description("Abrir caixa")]
                public static ProfileAction AbrirCaixa { get; private set; }

                [Description("Fecho de caixas")]
                public static ProfileAction FechoCaixas { get; private set; }

                [Description("Fechar caixa")]
                public static ProfileAction FecharCaixa { get; private set; }

                [Description("Imprimir Fecho de caixa")]
                public static ProfileAction ImprimirFecho { get; private set; }

                [Description("Abrir Gaveta POS")]
                public static ProfileAction POSAbrirGaveta { get; private set; }
            }

            /// <summary>
            /// Holds five entries and loads them the same way as Caixa: a static constructor calls
            /// Refresh before first use.
            /// </summary>
            [Description("Listagens Z e Listagem de vendas")]
            public static class Listagens
            {
                /// <summary>
                /// This is triggered by the first access to Listagens itself, not by access to the
                /// enclosing classes. Each nested static class is initialized on its own.
                /// </summary>
                static Listagens()
                {
                    Refresh();
                }

                /// <summary>
                /// Reassigns all five Listagens properties. The assignment order does not follow
                /// the declaration order below, and only the key decides which value each property
                /// gets. Each property needs one assignment here; a property left out would never
                /// be set and would keep its type's default value.
                /// </summary>
                internal static void Refresh()
                {
                    ListagemVendas = Securities.GetValue("ListagemVendas");
                    NovaListagemZ = Securities.GetValue("NovaListagemZ");
                    PrintListagemZ = Securities.GetValue("PrintListagemZ");
                    ImprimirPrimeiroDocumento = Securities.GetValue("ImprimirPrimeiroDocumento");
                    ImprimirUltimoDocumento = Securities.GetValue("ImprimirUltimoDocumento");
                }

                /// <summary>
                /// Callers read this as a static property shared by all of them. Its value changes
                /// only when Listagens.Refresh runs.
                /// </summary>
                [Description("Listagem de vendas")]
                public static ProfileAction ListagemVendas { get; private set; }

                [Description("Nova Listagem Z")]
                public static ProfileAction NovaListagemZ { get; private set; }

                [Description("Imprimir Listagem Z")]
                public static ProfileAction PrintListagemZ { get; private set; }

                [Description("Imprimir primeiro documento")]
                public static ProfileAction ImprimirPrimeiroDocumento { get;private set; }

                [Description("Imprimir último documento")]
                public static ProfileAction ImprimirUltimoDocumento { get; private set; }
            }

            [Description("Manuais escolares")]
            public static class Manuais
            {
                static Manuais()
                {
                    Refresh();
                }

                internal static void Refresh()
                {
                    
                }
            }

            [Description("Produtos")]
            public static partial class Produtos
            {
                /// <summary>
                /// Loads Produtos on first access, and through Refresh also reloads ProdTabs and
                /// Parques at that moment.
                /// </summary>
                static Produtos()
                {
                    Refresh();
                }

                /// <summary>
                /// Assigns the Produtos entries from Securities.GetValue, keyed by each property's
                /// name, then hands the reload on to ProdTabs and Parques. A single call to
                /// Produtos.Refresh therefore reaches all three groups.
                /// </summary>
                internal static void Refresh()
                {
                    RequisicaoAFornecedor = Securities.GetValue("RequisicaoAFornecedor");
                    ProdutoDesconto = Securities.GetValue("ProdutoDesconto");
                    EntradaAutoProdutos = Securities.GetValue("EntradaAutoProdutos");
                    PontosProdutos = Securities.GetValue("PontosProdutos");
                    EntradaProdutosTipoDoc = Securities.GetValue("EntradaProdutosTipoDoc");
                    EntradaProdutosListaEntradas = Securities.GetValue("EntradaProdutosListaEntradas");
                    EntradaProdutosEntrada = Securities.GetValue("EntradaProdutosEntrada");
                    EntradaProdutosRegularizacaoEntrada = Securities.GetValue("EntradaProdutosRegularizacaoEntrada");
                    EntradaProdutosRegularizacaoSaida = Securities.GetValue("EntradaProdutosRegularizacaoSaida");
                    EntradaProdutosAutoConsumo = Securities.GetValue("EntradaProdutosAutoConsumo");
                    EntradaProdutosArmazens = Securities.GetValue("EntradaProdutosArmazens");
                    EntradaProdutosAcertoStock = Securities.GetValue("EntradaProdutosAcertoStock");
                    EntradaProdutosAutomatica = Securities.GetValue("EntradaProdutosAutomatica");
                    FamiliasProdutos = Securities.GetValue("FamiliasProdutos");
                    Produto = Securities.GetValue("Produto");
                    GrupoProdutos = Securities.GetValue("GrupoProdutos");
                    Composto = Securities.GetValue("Composto");
                    ProdutoFornecedor = Securities.GetValue("ProdutoFornecedor");
                    EscaloesProd = Securities.GetValue("EscaloesProd");
                    FotoProd = Securities.GetValue("FotoProd");
                    RestricoesProd = Securities.GetValue("RestricoesProd");
                    Movimentos = Securities.GetValue("Movimentos");
                    AlterarPerfil = Securities.GetValue("AlterarPerfil");
                    PropriedadesGerais = Securities.GetValue("PropriedadesGerais");
                    AlterarGrupos = Securities.GetValue("AlterarGrupos");
                    AlterarStock = Securities.GetValue("AlterarStock");
                    AlterarDesconto = Securities.GetValue("AlterarDesconto");
                    AlterarRestricoes = Securities.GetValue("AlterarRestricoes");
                    AlterarCores = Securities.GetValue("AlterarCores");
                    AlterarEscaloes = Securities.GetValue("AlterarEscaloes");
                    GestaoPontosProdutos = Securities.GetValue("GestaoPontosProdutos");
                    GestaoPontosHistorico = Securities.GetValue("GestaoPontosHistorico");
                    Bonificacoes = Securities.GetValue("Bonificacoes");
                    TabelaPrecos = Securities.GetValue("TabelaPrecos");
                    AlterarPaginas = Securities.GetValue("AlterarPaginas");
                    NotaCreditoProdutos = Securities.GetValue("NotaCreditoProdutos");

                    // These calls run after every Produtos assignment above. By the time ProdTabs
                    // and Parques reload, the Produtos properties already hold their new values.
                    ProdTabs.Refresh();
                    Parques.Refresh();
                }

                /// <summary>
                /// DefaultValue(false) is descriptive metadata only. It does not initialize the
                /// property and Refresh ignores it, so the run-time value is whatever
                /// Securities.GetValue returns for "Bonificacoes".
                /// </summary>
                [DefaultValue(false)]
                [Description("Bonificações")]
                public static ProfileAction Bonificacoes { get;private set; }

                /// <summary>
                /// Unlike Bonificacoes, this entry has no DefaultValue. That changes nothing at run
                /// time, because Refresh sets every property the same way.
                /// </summary>
                [Description("Tabela de Preços")]
                public static ProfileAction TabelaPrecos { get;private set; }

                [Description("Requisicões a fornecedor")]
                public static ProfileAction RequisicaoAFornecedor { get; private set; }

                [Description("Desconto de produto")]
                public static ProfileAction ProdutoDesconto { get; private set; }

                [Description("Entrada automática de produtos")]
                public static ProfileAction EntradaAutoProdutos { get; private set; }

                /// <summary>
                /// As with Bonificacoes, the false default here is metadata and has no effect on
                /// the loaded value.
                /// </summary>
                [DefaultValue(false)]
                [Description("Pontos produtos")]
                public static ProfileAction PontosProdutos { get; private set; }

                [Description("Entrada de produtos - Tipos de documentos")]
                public static ProfileAction EntradaProdutosTipoDoc { get; private set; }

                [Description("Entrada produtos lista entradas")]
                public static ProfileAction EntradaProdutosListaEntradas { get; private set; }

                [Description("Entrada produtos entrada")]
                public static ProfileAction EntradaProdutosEntrada { get; private set; }

                [Description("Entrada produtos regularização entrada")]
                public static ProfileAction EntradaProdutosRegularizacaoEntrada { get; private set; }

                [Description("Entrada produtos regularização saída")]
                public static ProfileAction EntradaProdutosRegularizacaoSaida { get; private set; }

                [Description("Entrada produtos auto consumo")]
                public static ProfileAction EntradaProdutosAutoConsumo { get; private set; }

                [Description("Entrada produtos armazéns")]
                public static ProfileAction EntradaProdutosArmazens { get; private set; }

                [Description("Entrada produtos acerto stock")]
                public static ProfileAction EntradaProdutosAcertoStock { get; private set; }

                [Description("Entrada produtos automática")]
                public static ProfileAction EntradaProdutosAutomatica { get; private set; }

                [Description("Famílias de produtos")]
                public static ProfileAction FamiliasProdutos { get; private set; }

                /// <summary>
                /// Produto is both the property name and its key. Callers reach it as
                /// Produtos.Produto.
                /// </summary>
                [Description("Produto")]
                public static ProfileAction Produto { get; private set; }

                [Description("Grupo de Produtos")]
                public static ProfileAction GrupoProdutos { get; private set; }

                [Description("Produto composto")]
                public static ProfileAction Composto { get; private set; }
            }

            /// <summary>
            /// Holds 21 entries plus the nested Penalizacoes group. Penalizacoes has its own static
            /// constructor and Refresh.
            /// </summary>
            [Description("Refeições")]
            public static class Refeicoes
            {
                /// <summary>
                /// The first load of Refeicoes also reaches into Penalizacoes, because Refresh ends
                /// with Penalizacoes.Refresh.
                /// </summary>
                static Refeicoes()
                {
                    Refresh();
                }

                /// <summary>
                /// Assigns the 21 Refeicoes properties and then reloads Penalizacoes. As in the
                /// other groups, each key is the property's own name.
                /// </summary>
                internal static void Refresh()
                {
                    AnularRefeicao = Securities.GetValue("AnularRefeicao");
                    AnularRefeicoes = Securities.GetValue("AnularRefeicoes");
                    RefeicaoPeriodo = Securities.GetValue("RefeicaoPeriodo");
                    RefeicaoTurno = Securities.GetValue("RefeicaoTurno");
                    RefeicaoRegra = Securities.GetValue("RefeicaoRegra");
                    AgendaManuaisEscolares = Securities.GetValue("AgendaManuaisEscolares");
                    RefeicoesUtilizador = Securities.GetValue("RefeicoesUtilizador");
                    PermissoesRefeicoes = Securities.GetValue("PermissoesRefeicoes");
                    EscolherPeriodo = Securities.GetValue("EscolherPeriodo");
                    RefeicoesAgenda = Securities.GetValue("RefeicoesAgenda");
                    RefeicoesVendaSerie = Securities.GetValue("RefeicoesVendaSerie");
                    RefeicoesCancelamento = Securities.GetValue("RefeicoesCancelamento");
                    RegistoRefeicoesConsumidas = Securities.GetValue("RegistoRefeicoesConsumidas");
                    AgendaTurno = Securities.GetValue("AgendaTurno");
                    AlterarData = Securities.GetValue("AlterarData");
                    ConsumirRefeicoes = Securities.GetValue("ConsumirRefeicoes");
                    DuplicarAgenda = Securities.GetValue("DuplicarAgenda");
                    MarcarRefeicoes = Securities.GetValue("MarcarRefeicoes");
                    RefeicaoEmentas = Securities.GetValue("RefeicaoEmentas");
                    AnularSemRegra = Securities.GetValue("AnularSemRegra");
                    MarcarRefeicoesEDesmarcarSemTerEmContaAsRegras = Securities.GetValue("MarcarRefeicoesEDesmarcarSemTerEmContaAsRegras");
                    // Penalizacoes is a separate nested static class. The first time this line
                    // runs, its static constructor executes first and calls Refresh, and then this
                    // explicit call runs Refresh again, so each of its two keys is looked up twice
                    // on that first load. Later calls to Refeicoes.Refresh reload it once.
                    Penalizacoes.Refresh();
                }

                /// <summary>
                /// The property order below differs from the assignment order in Refresh. That has
                /// no effect, since each property is matched to its own key.
                /// </summary>
                [Description("Ver Refeições que podem ser anuladas")]
                public static ProfileAction AnularRefeicao { get; private set; }

                [DefaultValue(false)]
                [Description("Marcar e desmarcar refeições sem ter em conta as regras")]
                public static ProfileAction MarcarRefeicoesEDesmarcarSemTerEmContaAsRegras { get; private set; }

                [Description("Anular refeições")]
                public static ProfileAction AnularRefeicoes { get; private set; }

                [DefaultValue(false)]
                [Description("Alterar data de refeição")]
                public static ProfileAction AlterarData { get; private set; }

                [Description("Períodos de refeições")]
                public static ProfileAction RefeicaoPeriodo { get; private set; }

                [Description("Turnos de refeições")]
                public static ProfileAction RefeicaoTurno { get; private set; }

                [Description("Regras de refeições")]
                public static ProfileAction RefeicaoRegra { get; private set; }

                [Description("Ementas")]
                public static ProfileAction RefeicaoEmentas { get; private set; }

                [Description("Agenda de manuais escolares")]
                public static ProfileAction AgendaManuaisEscolares { get; private set; }

                /// <summary>
                /// DefaultValue(true) marks this as on only in metadata. The loaded value still
                /// comes from Securities.GetValue and can differ from it.
                /// </summary>
                [DefaultValue(true)]
                [Description("Consumir refeições")]
                public static ProfileAction ConsumirRefeicoes { get; private set; }

                [Description("Duplicar agenda")]
                public static ProfileAction DuplicarAgenda { get; private set; }

                [Description("Marcar refeições")]
                public static ProfileAction MarcarRefeicoes { get; private set; }

                [Description("Refeições")]
                public static ProfileAction RefeicoesUtilizador { get;private set; }

                [Description("Alterar permissoes refeições")]
                public static ProfileAction PermissoesRefeicoes { get; private set; }

                [Description("Escolher período")]
                public static ProfileAction EscolherPeriodo { get;private set; }

                [Description("Refeições agenda")]
                public static ProfileAction RefeicoesAgenda { get; private set; }

                [Description("Refeicões venda série")]
                public static ProfileAction RefeicoesVendaSerie { get; private set; }

                [DefaultValue(false)]
                [Description("Anular refeições no agendamento")]
                public static ProfileAction RefeicoesCancelamento { get; private set; }

                [Description("Registo de refeições consumidas")]
                public static ProfileAction RegistoRefeicoesConsumidas { get; private set; }

                [DefaultValue(true)]
                [Description("Agenda de Turno")]
                public static ProfileAction AgendaTurno { get; private set; }

                [DefaultValue(false)]
                [Description("Anular refeições sem validar regra de marcação")]
                public static ProfileAction AnularSemRegra { get; private set; }

                /// <summary>
                /// Here DefaultValue(false) is applied to the class itself. As on properties, it is
                /// metadata and does not stop the static constructor or Refresh from loading
                /// values.
                /// </summary>
                [DefaultValue(false)]
                [Description("Penalizações")]
                public static class Penalizacoes
                {
                    /// <summary>
                    /// This also runs when Refeicoes.Refresh first calls Penalizacoes.Refresh, not
                    /// only when Penalizacoes is accessed directly.
                    /// </summary>
                    static Penalizacoes()
                    {
                        Refresh();
                    }

                    /// <summary>
                    /// Reloads the two Penalizacoes entries. Refeicoes.Refresh calls this after its
                    /// own 21 assignments.
                    /// </summary>
                    internal static void Refresh()
                    {
                        ProcessamentoPenalizacao = Securities.GetValue("ProcessamentoPenalizacao");
                        ImportarPenalizacoes = Securities.GetValue("ImportarPenalizacoes");
                    }

                    [DefaultValue(false)]
                    [Description("Processamento de penalizacao de refeitório")]
                    public static ProfileAction ProcessamentoPenalizacao { get; private set; }

                    [DefaultValue(false)]
                    [Description("Importar Penalizações")]
                    public static ProfileAction ImportarPenalizacoes { get; private set; }
                }
            }

            /// <summary>
            /// Holds 19 entries and loads them with the same pattern of a static constructor plus
            /// Refresh.
            /// </summary>
            [Description("Refeitorio")]
            public static class Refeitorio
            {
                static Refeitorio()
                {
                    Refresh();
                }

                /// <summary>
                /// Reassigns all 19 Refeitorio properties. Every key carries the Refeitorio prefix,
                /// exactly as the property names do.
                /// </summary>
                internal static void Refresh()
                {
                    RefeitorioVendaNovoUtilizador = Securities.GetValue("RefeitorioVendaNovoUtilizador");
                    RefeitorioConsumirMultiplas = Securities.GetValue("RefeitorioConsumirMultiplas");
                    RefeitorioVerEscalao = Securities.GetValue("RefeitorioVerEscalao");
                    RefeitorioVerCiclo = Securities.GetValue("RefeitorioVerCiclo");
                    RefeitorioVerTurma = Securities.GetValue("RefeitorioVerTurma");
                    RefeitorioAjuda = Securities.GetValue("RefeitorioAjuda");
                    RefeitorioOpcoes = Securities.GetValue("RefeitorioOpcoes");
                    RefeitorioConsultarRefeicoes = Securities.GetValue("RefeitorioConsultarRefeicoes");
                    RefeitorioEntradaManual = Securities.GetValue("RefeitorioEntradaManual");
                    RefeitorioVendaRefeicao = Securities.GetValue("RefeitorioVendaRefeicao");
                    RefeitorioMudarPeriodo = Securities.GetValue("RefeitorioMudarPeriodo");
                    RefeitorioMudarTurno = Securities.GetValue("RefeitorioMudarTurno");
                    // RefeitorioNaoAutorizadoLinha1 and RefeitorioNaoAutorizadoLinha2 are separate
                    // keys loaded into separate properties. Their Description texts are those
                    // names without the Refeitorio prefix.
                    RefeitorioNaoAutorizadoLinha1 = Securities.GetValue("RefeitorioNaoAutorizadoLinha1");
                    RefeitorioNaoAutorizadoLinha2 = Securities.GetValue("RefeitorioNaoAutorizadoLinha2");
                    RefeitorioVerPrato = Securities.GetValue("RefeitorioVerPrato");
                    RefeitorioVerPeriodo = Securities.GetValue("RefeitorioVerPeriodo");
                    RefeitorioConsultaRefeicoesNext = Securities.GetValue("RefeitorioConsultaRefeicoesNext");
                    RefeitorioConsultaRefeicoesPrev = Securities.GetValue("RefeitorioConsultaRefeicoesPrev");
                    RefeitorioOferecer = Securities.GetValue("RefeitorioOferecer");
                }

                [Description("Venda Novo-Utilizador")]
                public static ProfileAction RefeitorioVendaNovoUtilizador { get; private set; }

                [Description("Consumir múltiplas refeições")]
                public static ProfileAction RefeitorioConsumirMultiplas { get; private set; }

                [Description("Ver estatísticas por escalão")]
                public static ProfileAction RefeitorioVerEscalao { get; private set; }

                [Description("Ver estatisticas do refeitório por ciclo")]
                public static ProfileAction RefeitorioVerCiclo { get; private set; }

                [Description("Ver estatisticas do refeitório por turma")]
                public static ProfileAction RefeitorioVerTurma { get; private set; }

                [Description("Ajuda")]
                public static ProfileAction RefeitorioAjuda { get; private set; }

                [Description("Opções")]
                public static ProfileAction RefeitorioOpcoes { get; private set; }

                [Description("Consultar refeições")]
                public static ProfileAction RefeitorioConsultarRefeicoes { get; private set; }

                [Description("Entrada manual Refeitório")]
                public static ProfileAction RefeitorioEntradaManual { get; private set; }

                [Description("Venda de refeição")]
                public static ProfileAction RefeitorioVendaRefeicao { get; private set; }

                [Description("Mudar de preríodo")]
                public static ProfileAction RefeitorioMudarPeriodo { get; private set; }

                [Description("Mudar de turno")]
                public static ProfileAction RefeitorioMudarTurno { get; private set; }

                [Description("NaoAutorizadoLinha1")]
                public static ProfileAction RefeitorioNaoAutorizadoLinha1 { get; private set; }

                [Description("NaoAutorizadoLinha2")]
                public static ProfileAction RefeitorioNaoAutorizadoLinha2 { get; private set; }

                [Description("Ver prato")]
                public static ProfileAction RefeitorioVerPrato { get; private set; }

                [Description("Ver período")]
                public static ProfileAction RefeitorioVerPeriodo { get; private set; }

                [Description("RefeiçõesNext")]
                public static ProfileAction RefeitorioConsultaRefeicoesNext { get; private set; }

                [Description("RefeiçõesPrev")]
                public static ProfileAction RefeitorioConsultaRefeicoesPrev { get; private set; }

                [Description("Oferecer refeições")]
                public static ProfileAction RefeitorioOferecer { get; private set; }
            }

            /// <summary>
            /// The class-level DefaultValue(false) is metadata on the type. It does not affect the
            /// six entries that Refresh loads.
            /// </summary>
            [DefaultValue(false)]
            [Description("Take Away")]
            public static class Takeaway
            {
                /// <summary>
                /// Runs before the first read of any Takeaway property, so none of them is read
                /// before Refresh has run.
                /// </summary>
                static Takeaway()
                {
                    Refresh();
                }

                /// <summary>
                /// Reassigns all six Takeaway properties. AlterarEstado is the only key here
                /// without the TakeAway prefix; like the others, it still matches its property's
                /// name.
                /// </summary>
                internal static void Refresh()
                {
                    TakeAwayAgendas = Securities.GetValue("TakeAwayAgendas");
                    TakeAwayAcompanhamentos = Securities.GetValue("TakeAwayAcompanhamentos");
                    TakeAwayBebidas = Securities.GetValue("TakeAwayBebidas");
                    TakeAwayPostos = Securities.GetValue("TakeAwayPostos");
                    TakeAwayEncomendas = Securities.GetValue("TakeAwayEncomendas");
                    AlterarEstado = Securities.GetValue("AlterarEstado");
                }

                /// <summary>
                /// Every Takeaway property carries DefaultValue(false). That is metadata only, and
                /// the run-time value comes from Refresh.
                /// </summary>
                [DefaultValue(false)]
                [Description("Take Away agenda")]
                public static ProfileAction TakeAwayAgendas { get; private set; }

                [DefaultValue(false)]
                [Description("Take Away acompanhamentos")]
                public static ProfileAction TakeAwayAcompanhamentos { get; private set; }

                [DefaultValue(false)]
                [Description("Take Away bebidas")]
                public static ProfileAction TakeAwayBebidas { get; private set; }

                [DefaultValue(false)]
                [Description("Take Away postos")]
                public static ProfileAction TakeAwayPostos { get; private set; }

                [DefaultValue(false)]
                [Description("Take Away encomendas")]
                public static ProfileAction TakeAwayEncomendas { get; private set; }

                [DefaultValue(false)]
                [Description("Alterar Estado")]
                public static ProfileAction AlterarEstado { get; private set; }
            }

            public static partial class POS
            {
                /// <summary>
                /// Reassigns all 20 POS properties from Securities.GetValue, using each property's
                /// name as its key. A call replaces the values for every reader at once. It reloads
                /// only POS's own entries and passes the reload on to no other Refresh.
                /// </summary>
                internal static void Refresh()
                {
                    GestaoEspacosM = Securities.GetValue("GestaoEspacosM");
                    POSReimprimir = Securities.GetValue("POSReimprimir");
                    OpcoesKIOSK = Securities.GetValue("OpcoesKIOSK");
                    KIOSKCarreg = Securities.GetValue("KIOSKCarreg");
                    OpcoesPOS = Securities.GetValue("OpcoesPOS");
                    KIOSKAcessos = Securities.GetValue("KIOSKAcessos");
                    QuiosqueVDAgenda = Securities.GetValue("QuiosqueVDAgenda");
                    POSPaginas = Securities.GetValue("POSPaginas");
                    GestaoEspacosPag = Securities.GetValue("GestaoEspacosPag");
                    VendaPortalEstado = Securities.GetValue("VendaPortalEstado");
                    CashlogyBackoffice = Securities.GetValue("CashlogyBackoffice");
                    Restaurante = Securities.GetValue("Restaurante");
                    RestaurantePosto = Securities.GetValue("RestaurantePosto");
                    RestauranteSala = Securities.GetValue("RestauranteSala");
                    KIOSKCarregamentos = Securities.GetValue("KIOSKCarregamentos");
                    KIOSKMovimentos = Securities.GetValue("KIOSKMovimentos");
                    KIOSKSaldo = Securities.GetValue("KIOSKSaldo");
                    KIOSKAlterarPIN = Securities.GetValue("KIOSKAlterarPIN");
                    KIOSKVendas = Securities.GetValue("KIOSKVendas");
                    KIOSKEncomendas = Securities.GetValue("KIOSKEncomendas");
                }

                /// <summary>
                /// DefaultValue(false) only describes the entry. GestaoEspacosM gets its value from
                /// the "GestaoEspacosM" key in Refresh.
                /// </summary>
                [DefaultValue(false)]
                [Description("Gestão de espaços - Mensalidades")]
                public static ProfileAction GestaoEspacosM { get;private set; }

                [Description("Reimpressão POS")]
                public static ProfileAction POSReimprimir { get; private set; }

                [Description("Opções Quiosque")]
                public static ProfileAction OpcoesKIOSK { get; private set; }

                [Description("Carregamento Quiosque")]
                public static ProfileAction KIOSKCarreg { get; private set; }

                [Description("Opções POS")]
                public static ProfileAction OpcoesPOS { get; private set; }

                [Description("Acessos Quiosque")]
                public static ProfileAction KIOSKAcessos { get; private set; }

                /// <summary>
                /// KIOSKCarregamentos, KIOSKMovimentos and KIOSKSaldo are the three KIOSK button
                /// entries marked DefaultValue(true); the other KIOSK entries carry no
                /// DefaultValue. In every case the run-time value comes from Refresh.
                /// </summary>
                [DefaultValue(true)]
                [Description("Botão para Carregamentos no Quiosque")]
                public static ProfileAction KIOSKCarregamentos { get; private set; }

                [DefaultValue(true)]
                [Description("Botão para ver movimentos no Quiosque")]
                public static ProfileAction KIOSKMovimentos { get; private set; }

                [DefaultValue(true)]
                [Description("Botão para ver saldo no Quiosque")]
                public static ProfileAction KIOSKSaldo { get; private set; }

                [Description("Botão para alterar PIN no Quiosque")]
                public static ProfileAction KIOSKAlterarPIN { get; private set; }

                [Description("Botão para vendas no Quiosque")]
                public static ProfileAction KIOSKVendas { get; private set; }

                [Description("Botão para encomendas no Quiosque")]
                public static ProfileAction KIOSKEncomendas { get; private set; }

                [Description("Quiosque venda direta agenda")]
                public static ProfileAction QuiosqueVDAgenda { get; private set; }

                [Description("POS páginas")]
                public static ProfileAction POSPaginas { get; private set; }

                [DefaultValue(false)]
                [Description("Gestão de espaços - Páginas")]
                public static ProfileAction GestaoEspacosPag { get; private set; }

                /// <summary>
                /// The three Restaurante entries use separate keys, so each is loaded on its own
                /// and none is derived from another.
                /// </summary>
                [DefaultValue(false)]
                [Description("Restaurante")]
                public static ProfileAction Restaurante { get; private set; }

                [DefaultValue(false)]
                [Description("Restaurante - Posto")]
                public static ProfileAction RestaurantePosto { get; private set; }

                [DefaultValue(false)]
                [Description("Restaurante - Sala")]
                public static ProfileAction RestauranteSala { get;private set; }

                [DefaultValue(false)]
                [Description("Vendas portal")]
                public static ProfileAction VendaPortalEstado { get; private set; }

                /// <summary>
                /// Assigned from the "CashlogyBackoffice" key in POS.Refresh. As with the other POS
                /// entries, only that method sets it.
                /// </summary>
                [DefaultValue(false)]
                [Description("Cashlogy Backoffice")]
                public static ProfileAction CashlogyBackoffice{ get; private set; }

            }
        }
    }
}
