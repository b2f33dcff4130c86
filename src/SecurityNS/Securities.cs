/*
 * Resolves which actions the current operator may use and publishes each one as a static
 * ProfileAction property, grouped into nested static classes. Refresh loads the operator's profile
 * actions from Sige3AppBase.Database. Only when the operator's refUtilizador is 0 does it also
 * load the active action list. GetValue resolves each action name against these two lists, and
 * each nested group's Refresh stores the results in its properties. AlterarOperador and
 * VoltarAOperadorPorDefeito change the operator and rerun Refresh, while CheckSecurity uses the
 * same lookup to answer a check for an action named at run time.
 */
using System;
using System.Web;
using System.Data.SqlClient;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Windows.Forms;

using QuabeLor;
using QuabeLor.Business;
using QuabeLor.Forms;
using QuabeLor.Business.Actions;
using QuabeLor.Business.ProfileActions;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Types.Enums;
using QuabeLor.Sige3.Business;

namespace SecurityNS
{
    public static partial class Securities
    {
        /// <summary>
        /// Profile actions loaded for OperadorActual. Each Refresh rebuilds this list, and GetValue
        /// searches it first, so Refresh must assign it before any group property is loaded.
        /// </summary>
        private static ProfileActionList _ActionProfileList;
        /// <summary>
        /// Holds the active actions only when the operator's refUtilizador is 0, and null
        /// otherwise. Whether it is null decides which fallback GetValue uses for a name that has
        /// no profile entry.
        /// </summary>
        private static ActionList _ActionList=null;

        /// <summary>
        /// Operator whose permissions are currently loaded. Assigning this field directly reloads
        /// nothing; AlterarOperador assigns it and then calls Refresh.
        /// </summary>
        public static Operador OperadorActual;

        /// <summary>
        /// Runs once, before Securities is first used. Outside designer mode it takes the operator
        /// reported by Sige3AppBase.Info; in designer mode OperadorActual stays null.
        /// </summary>
        static Securities()
        {
            if (!MioEnv.InDesignMode)
            {
                OperadorActual = Sige3AppBase.Info.Operator;
                
            }
            // Refresh runs in designer mode too, so the properties get values built from a list
            // created with no database instead of staying null.
            Refresh();
        }


        /// <summary>
        /// Makes another operator the permission context and reloads every property at once. With a
        /// null operator, Refresh skips both the operator selection and the ActionList load.
        /// </summary>
        public static void AlterarOperador(Operador operador)
        {
            OperadorActual = operador;
            // Without this reload the cached properties would keep the previous operator's
            // permissions.
            Refresh();
        }

        /// <summary>
        /// Returns to the operator reported by Sige3AppBase.Info and reloads every property, which
        /// undoes an earlier AlterarOperador.
        /// </summary>
        public static void VoltarAOperadorPorDefeito()
        {
            OperadorActual = Sige3AppBase.Info.Operator;
            Refresh();
        }

        /// <summary>
        /// Rebuilds the cached lists and then every permission property. The order matters: both
        /// lists must be assigned before ActualizaRefMB and the group Refresh calls, because all of
        /// them go through GetValue. The first time a nested class is touched here, its static
        /// constructor runs its Refresh once before the explicit call runs it again.
        /// </summary>
        public static void Refresh()
        {
            if (MioEnv.InDesignMode)
            {
                // In designer mode the list is built with no database and _ActionList keeps
                // whatever value it had, initially null. GetValue then falls back to entries it
                // builds itself.
                _ActionProfileList = new ProfileActionList(null);
            }
            else
            {
                _ActionProfileList = new ProfileActionList(Sige3AppBase.Database);

                // Only an operator whose refUtilizador is 0 gets the active-action list. For a
                // null operator or any other value the list is cleared, which switches GetValue to
                // its other fallback.
                if (OperadorActual != null && OperadorActual.refUtilizador==0)
                {
                    _ActionList = new ActionList(Sige3AppBase.Database);
                    _ActionList.SelectActivas();
                }
                else
                {
                    _ActionList = null;
                }

                // With no operator SelectByOperador is not called, so no rows are requested for
                // any operator ID.
                if (OperadorActual != null)
                    _ActionProfileList.SelectByOperador(OperadorActual.ID);
            }

            // ActualizaRefMB sits directly on Securities rather than in a nested group, so it is
            // loaded here.
            ActualizaRefMB = GetValue("ActualizaRefMB");

            // The groups reload in this fixed order, and each one reads the lists assigned above.
            Acessos.Refresh();
            ComprasVendasCarregamentos.Refresh();
            Financeiro.Refresh();
            ImportacoesExportacoes.Refresh();
            QuabeLor.Refresh();
            NotasFaltasHorarios.Refresh();
            Sistema.Refresh();
            Utilizadores.Refresh();
            Relatorios.Refresh();
        }

        /// <summary>
        /// Resolves one action name. A match in the operator's profile list wins. If there is none
        /// and _ActionList is loaded, a new entry built with false is linked to the active action
        /// of the same name, and that link may stay null. If there is none and _ActionList is null,
        /// a new entry built with true is returned and no Action is set here. A fallback entry is
        /// never added to _ActionProfileList, so each later lookup of that name builds a new one.
        /// </summary>
        private static ProfileAction GetValue(string name)
        {
            // The match is exact string equality on ActionName, so the key passed in must match
            // the stored name, including letter case.
            ProfileAction action = _ActionProfileList.Find(p => p.ActionName == name);

            if (action == null)
            {
                if (_ActionList != null)
                {
                    action = new ProfileAction(Sige3AppBase.Database, name, false);
                    
                    // Find returns null when no active action has this Name. CheckSecurity then
                    // treats the entry as having no linked Action.
                    action.Action = _ActionList.Find(p => p.Name == name);
                }
                else
                {
                    return new ProfileAction(Sige3AppBase.Database, name, true);
                }
            }

            return action;
        }

        /// <summary>
        /// Checks whether the current operator may perform actionType on the named action and
        /// returns a SecurityResult rather than throwing. Example for an operator whose
        /// refUtilizador is 5: an action whose Disponivel is false gives ErrorDisable. An action
        /// with CanRun 2 passes requests whose actionType converts to 1 or 2 and fails one that
        /// converts to 3.
        /// </summary>
        public static SecurityResult CheckSecurity(ActionType actionType, string ActionName)
        {
            // In designer mode nothing is checked and every call passes.
            if (MioEnv.InDesignMode)
                return SecurityResult.NewOk();

            long test;

            // Null, empty and purely numeric names such as "42" skip the check and pass.
            // long.TryParse with its default style also accepts a leading sign and surrounding
            // spaces, so " -7" passes as well.
            if (string.IsNullOrEmpty(ActionName) || long.TryParse(ActionName, out test))
                return SecurityResult.NewOk();

            // Uses the same lookup as the cached properties, so the answer follows whichever
            // operator the last Refresh loaded.
            ProfileAction action = Securities.GetValue(ActionName);

            // An operator with a nonzero refUtilizador is restricted: an action passes only if it
            // has a linked Action, is available, and has a high enough CanRun.
            if (OperadorActual != null && OperadorActual.refUtilizador != 0)
            {
                if (action == null)
                    return SecurityResult.Error("O operador não tem permissao");

                // For this kind of operator, an entry with no linked Action is refused.
                if (action.Action == null)
                    return SecurityResult.Error("O operador não tem permissao");

                // Availability is checked before the level, so an unavailable action reports
                // ErrorDisable even when CanRun would allow the request.
                if (!action.Action.Disponivel)
                    return SecurityResult.ErrorDisable("Esta operação não está disponivel");

                // CanRun is compared as an integer with the enum's numeric value, so any level
                // equal to or above the requested one is enough.
                if (action.CanRun >= (int)actionType)
                    return SecurityResult.NewOk();

                return SecurityResult.Error("O operador não tem permissao");
            }
            else
            {
                // For refUtilizador 0 or no operator the default is to allow: missing or unlinked
                // actions pass, and CanRun is never read.
                if (action == null)
                    return SecurityResult.NewOk();

                if (action.Action == null)
                    return SecurityResult.NewOk();

                // Availability still applies on this branch, so a disabled action is blocked for
                // these operators too.
                if (!action.Action.Disponivel)
                    return SecurityResult.ErrorDisable("Esta operação não está disponivel");

                return SecurityResult.NewOk();
            }
        }

        /// <summary>
        /// The attributes are metadata only. The property's value is set solely by
        /// Securities.Refresh through GetValue.
        /// </summary>
        [DefaultValue(false)]
        [Description("Actualizar referências Multibanco")]
        public static ProfileAction ActualizaRefMB { get; private set; }

        /// <summary>
        /// Permissions for access control, schedules and time tracking. The static constructor and
        /// each later Securities.Refresh both load these properties through GetValue.
        /// </summary>
        [Description("Acessos")]
        public static class Acessos
        {
            static Acessos()
            {
                Refresh();
            }

            /// <summary>
            /// Reassigns each property from GetValue. Securities.Refresh calls this on every
            /// operator change, so the values always match the last Refresh.
            /// </summary>
            internal static void Refresh()
            {
                // Here each key passed to GetValue is the same as the property's name, so renaming
                // a property does not change which stored action it reads.
                Assiduidade = GetValue("Assiduidade");
                Acompanhantes = GetValue("Acompanhantes");
                SaidaAcompanhada = GetValue("SaidaAcompanhada");
                ConsultarAcessos = GetValue("ConsultarAcessos");
                EntradaManual = GetValue("EntradaManual");
                UtilizadoresDentro = GetValue("UtilizadoresDentro");
                AbrirPorta = GetValue("AbrirPorta");
                SaidasAutorizadas = GetValue("SaidasAutorizadas");
                AcessosUtilizador = GetValue("AcessosUtilizador");
                RelogioDePonto = GetValue("RelogioDePonto");
                AcessoHoraAlmoco = GetValue("AcessoHoraAlmoco");
                AcessoRegraUtilizador = GetValue("AcessoRegraUtilizador");
                PermissoesAcesso = GetValue("PermissoesAcesso");
                AdicionarRegrasAcesso = GetValue("AdicionarRegrasAcesso");
                SaidasAutorizadasMultiplas = GetValue("SaidasAutorizadasMultiplas");
                RegraAcessoGrupo = GetValue("RegraAcessoGrupo");
                LotacaoGrupo = GetValue("LotacaoGrupo");
                Motivos = GetValue("Motivos");
                Ferias = GetValue("Ferias");
                PerfilFerias = GetValue("PerfilFerias");
                AcessosPerfisHorario = GetValue("AcessosPerfisHorario");
                AcessosHorarios = GetValue("AcessosHorarios");
                AcessoRegras = GetValue("AcessoRegras");
                LocaisPAGrupos = GetValue("LocaisPAGrupos");
                SaidasAcompanhadas = GetValue("SaidasAcompanhadas");
                EntradaSemCartao = GetValue("EntradaSemCartao");
                AcessoRegraTimeUtilizador = GetValue("AcessoRegraTimeUtilizador");
                EntradaUtilizadores = GetValue("EntradaUtilizadores");
                ParqueEstacionamento = GetValue("ParqueEstacionamento");
                RelogioPontoTurno = GetValue("RelogioPontoTurno");
                RelogioPontoPeriodo = GetValue("RelogioPontoPeriodo");
                RelogioPonto = GetValue("RelogioPonto");
            }

            [Description("Permite registo de assiduidade")]
            public static ProfileAction Assiduidade { get; private set; }

            [Description("Acompanhantes - Adultos autorizados")]
            public static ProfileAction Acompanhantes { get; private set; }

            [Description("Saída acompanhada")]
            public static ProfileAction SaidaAcompanhada { get; private set; }

            [Description("Consultar acessos")]
            public static ProfileAction ConsultarAcessos { get; private set; }

            [Description("Entrada manual")]
            public static ProfileAction EntradaManual { get; private set; }

            [Description("Utilizadores dentro")]
            public static ProfileAction UtilizadoresDentro { get; private set; }

            [Description("Abrir Porta")]
            public static ProfileAction AbrirPorta { get; private set; }

            [Description("Saídas autorizadas")]
            public static ProfileAction SaidasAutorizadas { get; private set; }

            [Description("Acessos")]
            public static ProfileAction AcessosUtilizador { get; private set; }

            [Description("Módulo Relógio de ponto")]
            public static ProfileAction RelogioDePonto { get; private set; }

            [Description("Acesso hora de almoço")]
            public static ProfileAction AcessoHoraAlmoco { get; private set; }

            [Description("Regras acesso utilizador")]
            public static ProfileAction AcessoRegraUtilizador { get; private set; }

            [Description("Alterar Permissões de Acesso ")]
            public static ProfileAction PermissoesAcesso { get; private set; }

            [Description("Adicionar regras de Acesso")]
            public static ProfileAction AdicionarRegrasAcesso { get; private set; }

            [Description("Saidas autorizadas múltiplas")]
            public static ProfileAction SaidasAutorizadasMultiplas { get; private set; }

            [Description("Regras de acesso para grupos de utilizadores")]
            public static ProfileAction RegraAcessoGrupo { get; private set; }

            [Description("Lotação de grupos de utilizadores")]
            public static ProfileAction LotacaoGrupo { get; private set; }

            [Description("Motivos")]
            public static ProfileAction Motivos { get; private set; }

            [Description("Férias")]
            public static ProfileAction Ferias { get; private set; }

            [Description("Perfil Ferias - Interrupções escolares")]
            public static ProfileAction PerfilFerias { get; private set; }

            [Description("Acessos perfil horário")]
            public static ProfileAction AcessosPerfisHorario { get; private set; }

            [Description("Acessos horários")]
            public static ProfileAction AcessosHorarios { get; private set; }

            [Description("Regras de acesso")]
            public static ProfileAction AcessoRegras { get; private set; }

            [Description("Locais - Pontos de acesso dos grupos")]
            public static ProfileAction LocaisPAGrupos { get; private set; }

            [Description("Saídas acompanhadas")]
            public static ProfileAction SaidasAcompanhadas { get; private set; }

            [Description("Registo de entrada sem cartão")]
            public static ProfileAction EntradaSemCartao { get; private set; }

            [Description("Regras adicionais para utilizadores")]
            public static ProfileAction AcessoRegraTimeUtilizador { get; private set; }

            [Description("Registo manual de entrada de utilizadores")]
            public static ProfileAction EntradaUtilizadores { get; private set; }

            [Description("Relógio ponto turno")]
            public static ProfileAction RelogioPontoTurno { get; private set; }

            [Description("Relógio ponto periodo")]
            public static ProfileAction RelogioPontoPeriodo { get; private set; }

            [Description("Relógio ponto")]
            public static ProfileAction RelogioPonto { get; private set; }

            /// <summary>
            /// DefaultValue(false) is attribute metadata only; the value still comes from GetValue
            /// like every other property.
            /// </summary>
            [Description("Parque de estacionamento")]
            [DefaultValue(false)]
            public static ProfileAction ParqueEstacionamento { get; private set; }

            [Description("Cauções")]
            [DefaultValue(false)]
            public static ProfileAction Caucoes { get; private set; }
        }

        [Description("Compras, vendas e carregamentos")]
        public static partial class ComprasVendasCarregamentos
        {
            /// <summary>
            /// Permissions for purchases, sales and account top-ups, plus nested subgroups. The
            /// static constructor loads them all on first use through Refresh.
            /// </summary>
            static ComprasVendasCarregamentos()
            {
                Refresh();
            }

            /// <summary>
            /// Loads this group's own actions first and then each subgroup in turn. The first
            /// access to a subgroup also runs its static constructor.
            /// </summary>
            internal static void Refresh()
            {
                Caucoes = GetValue("Caucoes");
                AnularEncomenda = GetValue("AnularEncomenda");
                Caucoes = GetValue("Caucoes");
                DocumentosInternos = GetValue("DocumentosInternos");
                PontosHistorico = GetValue("PontosHistorico");
                PIRequisicoes = GetValue("PIRequisicoes");
                PIRequisicoesEstado = GetValue("PIRequisicoesEstado");
                RestricoesConsumo = GetValue("RestricoesConsumo");
                SaldosIniciais = GetValue("SaldosIniciais");
                CarregarContas = GetValue("CarregarContas");
                AgendaManuaisProdutos = GetValue("AgendaManuaisProdutos");
                AgendaManuaisEscaloes = GetValue("AgendaManuaisEscaloes");
                ArtigosApoio = GetValue("ArtigosApoio");
                Avencas = GetValue("Avencas");
                PassesUtilizador = GetValue("PassesUtilizador");
                EncomendasUtilizador = GetValue("EncomendasUtilizador");
                AdicionarArtigosApoio = GetValue("AdicionarArtigosApoio");
                Encomendar = GetValue("Encomendar");
                Entregar = GetValue("Entregar");
                PedidoDocumento = GetValue("PedidoDocumento");
                // The lookup key here is not the property's name, so this property resolves only
                // if the stored action is named VerHistoricoPedidos.
                VerHistoricoPedidosDocumentos = GetValue("VerHistoricoPedidos");
                EntregaIncremental = GetValue("EntregaIncremental");
                Confirmar = GetValue("Confirmar");
                AgendaManuaisAssistente = GetValue("AgendaManuaisAssistente");
                AgendaManuaisProdutosAssistente = GetValue("AgendaManuaisProdutosAssistente");
                POSVendaDirecta = GetValue("POSVendaDirecta");
                POSAlterarPreco = GetValue("POSAlterarPreco");
                POSAlterarQTD = GetValue("POSAlterarQTD");
                POSEntrada = GetValue("POSEntrada");
                ImprimirExtracto = GetValue("ImprimirExtracto");
                POSEntradaManual = GetValue("POSEntradaManual");
                VendaEmSerie = GetValue("VendaEmSerie");
                LevantamentoProdutos = GetValue("LevantamentoProdutos");
                VerExtracto = GetValue("VerExtracto");
                MudarEntidade = GetValue("MudarEntidade");
                Suplemento = GetValue("Suplemento");
                CestoCompras = GetValue("CestoCompras");
                OperadorLavandaria = GetValue("OperadorLavandaria");
                PontoEntrega = GetValue("PontoEntrega");

                // Subgroups are refreshed after this group's own properties, and each reads the
                // same lists that Securities.Refresh prepared.
                Documentos.Refresh();
                Parque.Refresh();
                POS.Refresh();
                Listagens.Refresh();
                Caixa.Refresh();
                Refeitorio.Refresh();
                Refeicoes.Refresh();
                Takeaway.Refresh();
                Manuais.Refresh();
                Produtos.Refresh();
                Restaurante.Refresh();
                Ementas.Refresh();
                Senhas.Refresh();
                POSEntradas.Refresh();
                EncomendasManuaisEscolares.Refresh();
            }

            [Description("Operador de Lavandaria")]
            [DefaultValue(false)]
            public static ProfileAction OperadorLavandaria { get; private set; }

            [Description("Cauções")]
            [DefaultValue(false)]
            public static ProfileAction Caucoes { get; private set; }

            [Description("Fazer Documentos Internos")]
            [DefaultValue(false)]
            public static ProfileAction DocumentosInternos { get; private set; }

            [Description("Histórico de pontos")]
            [DefaultValue(false)]
            public static ProfileAction PontosHistorico { get; private set; }

            [Description("Requisições")]
            public static ProfileAction PIRequisicoes { get; private set; }

            [Description("Requisições estado")]
            public static ProfileAction PIRequisicoesEstado { get; private set; }

            [Description("Restrições ao consumo")]
            public static ProfileAction RestricoesConsumo { get; private set; }

            [Description("Saldos Iniciais")]
            [DefaultValue(false)]
            public static ProfileAction SaldosIniciais { get; private set; }

            [Description("Carregar conta quando saldo insuficiente")]
            public static ProfileAction CarregarContas { get; private set; }

            [Description("Agenda manuais escolares produtos")]
            public static ProfileAction AgendaManuaisProdutos { get; private set; }

            [Description("Agenda manuais escolares - produtos - Escalões")]
            public static ProfileAction AgendaManuaisEscaloes { get; private set; }

            [Description("Artigos apoio")]
            public static ProfileAction ArtigosApoio { get; private set; }

            [Description("Suplemento")]
            public static ProfileAction Suplemento { get; private set; }

            [Description("Cesto de compras")]
            [DefaultValue(false)]
            public static ProfileAction CestoCompras { get; private set; }

            [Description("Avenças")]
            [DefaultValue(false)]
            public static ProfileAction Avencas { get; private set; }

            [Description("Passes utilizador")]
            [DefaultValue(false)]
            public static ProfileAction PassesUtilizador { get; private set; }

            [Description("Encomendas ")]
            public static ProfileAction EncomendasUtilizador { get; private set; }

            [Description("Adicionar Artigos de apoio múltiplos")]
            public static ProfileAction AdicionarArtigosApoio { get; private set; }

            [Description("Manuais - Encomendar")]
            public static ProfileAction Encomendar { get; private set; }

            [Description("Manuais - Entregar encomenda")]
            public static ProfileAction Entregar { get; private set; }

            [Description("Manuais - Anular encomenda")]
            public static ProfileAction AnularEncomenda { get; private set; }

            [Description("Mudar Entidade")]
            public static ProfileAction MudarEntidade { get; private set; }

            [Description("Pedir documentos")]
            public static ProfileAction PedidoDocumento { get; private set; }

            [Description("Lista de pedidos de documentos")]
            public static ProfileAction VerHistoricoPedidosDocumentos { get; private set; }

            [Description("Entrega incremental")]
            public static ProfileAction EntregaIncremental { get; private set; }

            /// <summary>
            /// The property's name and its Description differ; its value is the action stored under
            /// the name Confirmar.
            /// </summary>
            [Description("Permite VD a utilizadores em cartão")]
            public static ProfileAction Confirmar { get; private set; }

            [Description("Assistente agenda manuais")]
            public static ProfileAction AgendaManuaisAssistente { get; private set; }

            [Description("Agenda manuais produtos assistente")]
            public static ProfileAction AgendaManuaisProdutosAssistente { get; private set; }

            [Description("Venda Direta")]
            public static ProfileAction POSVendaDirecta { get; private set; }

            [Description("Alterar preço de produto")]
            public static ProfileAction POSAlterarPreco { get; private set; }

            [Description("Alterar quantidade de produto")]
            public static ProfileAction POSAlterarQTD { get; private set; }

            [Description("Botão stock POS")]
            public static ProfileAction POSEntrada { get; private set; }

            [Description("Imprimir Extrato")]
            public static ProfileAction ImprimirExtracto { get; private set; }

            [Description("Entrada manual POS")]
            public static ProfileAction POSEntradaManual { get; private set; }

            [Description("Venda em série")]
            public static ProfileAction VendaEmSerie { get; private set; }

            [Description("Informação levantamento produtos")]
            public static ProfileAction LevantamentoProdutos { get; private set; }

            [Description("Ver Extrato")]
            public static ProfileAction VerExtracto { get; private set; }

            [Description("PontoEntrega")]
            public static ProfileAction PontoEntrega { get; private set; }

            /// <summary>
            /// Permissions for documents: cancelling, printing, exporting, balance returns and sale
            /// corrections. Each permission is loaded under its own name.
            /// </summary>
            [Description("Documentos")]
            public static class Documentos
            {
                static Documentos()
                {
                    Refresh();
                }

                /// <summary>
                /// Every key here is the same as its property's name. Like the other groups, this
                /// Refresh depends on Securities.Refresh having assigned both lists first.
                /// </summary>
                internal static void Refresh()
                {
                    AnularDocumento = GetValue("AnularDocumento");
                    AnularExtorno = GetValue("AnularExtorno");
                    AnularVD = GetValue("AnularVD");
                    DocumentoImagem = GetValue("DocumentoImagem");
                    Anular = GetValue("Anular");
                    ListaMovimentosProduto = GetValue("ListaMovimentosProduto");
                    ExportarDocumento = GetValue("ExportarDocumento");
                    FacturacaoDocNovo = GetValue("FacturacaoDocNovo");
                    JuntarContas = GetValue("JuntarContas");
                    FacturacaoDocAbrir = GetValue("FacturacaoDocAbrir");
                    FacturacaoDocMBProcessados = GetValue("FacturacaoDocMBProcessados");
                    VerDocumentos = GetValue("VerDocumentos");
                    MultasFaturacao = GetValue("MultasFaturacao");
                    ListagemZ = GetValue("ListagemZ");
                    RetornarSaldos = GetValue("RetornarSaldos");
                    RetornarSaldo = GetValue("RetornarSaldo");
                    RetornoSaldoSubMan = GetValue("RetornoSaldoSubMan");
                    VerSaldo = GetValue("VerSaldo");
                    POSReturnVale = GetValue("POSReturnVale");
                    Imprimir = GetValue("Imprimir");
                    CorrigirVenda = GetValue("CorrigirVenda");
                    ParcialCorrigirVenda = GetValue("ParcialCorrigirVenda");
                    DocumentoTicket = GetValue("DocumentoTicket");
                }

                [Description("Anular documento")]
                public static ProfileAction AnularDocumento { get; private set; }

                [Description("Anular extorno")]
                public static ProfileAction AnularExtorno { get; private set; }

                [Description("Anular Venda a Dinheiro")]
                public static ProfileAction AnularVD { get; private set; }

                [Description("Imagem do footer dos documentos")]
                public static ProfileAction DocumentoImagem { get; private set; }

                /// <summary>
                /// Anular and AnularVD are separate actions looked up under different keys, so
                /// granting one does not grant the other.
                /// </summary>
                [Description("Anular VD")]
                [DefaultValue(false)]
                public static ProfileAction Anular { get; private set; }

                [Description("Listagem de documentos de movimento de produtos")]
                public static ProfileAction ListaMovimentosProduto { get; private set; }

                [Description("Exportar documento para PDF")]
                public static ProfileAction ExportarDocumento { get; private set; }

                [Description("Criar documento")]
                public static ProfileAction FacturacaoDocNovo { get; private set; }

                [Description("Juntar Contas")]
                [DefaultValue(false)]
                public static ProfileAction JuntarContas { get; private set; }

                [Description("Abrir documento")]
                public static ProfileAction FacturacaoDocAbrir { get; private set; }

                [Description("Facturação documentos MB processados")]
                public static ProfileAction FacturacaoDocMBProcessados { get; private set; }

                [Description("Ver documentos")]
                public static ProfileAction VerDocumentos { get; private set; }

                [Description("Multas de Faturação")]
                public static ProfileAction MultasFaturacao { get; private set; }

                [Description("Imprimir Listagem Z")]
                public static ProfileAction ListagemZ { get; private set; }

                [Description("Retornar saldos")]
                public static ProfileAction RetornarSaldos { get; private set; }

                [Description("Retornar saldo")]
                public static ProfileAction RetornarSaldo { get; private set; }

                [Description("Retorno de saldo subsidios e manuais escolares")]
                public static ProfileAction RetornoSaldoSubMan { get; private set; }

                [Description("Consultar saldo")]
                public static ProfileAction VerSaldo { get; private set; }

                [Description("Retornar Vale")]
                public static ProfileAction POSReturnVale { get; private set; }

                [Description("Imprimir Documentos")]
                public static ProfileAction Imprimir { get; private set; }

                [Description("Correcção venda")]
                public static ProfileAction CorrigirVenda { get; private set; }

                [Description("Correcção parcial venda")]
                public static ProfileAction ParcialCorrigirVenda { get; private set; }

                [Description("Documento Ticket")]
                public static ProfileAction DocumentoTicket { get; private set; }
            }

            /// <summary>
            /// Holds no actions. Its Refresh loads nothing, so the calls from its static
            /// constructor and from the parent group only complete the type's initialization.
            /// </summary>
            [Description("Parque")]
            [DefaultValue(false)]
            public static class Parque
            {
                static Parque()
                {
                    Refresh();
                }

                internal static void Refresh()
                {

                }
            }


            [Description("POS")]
            public static partial class POS
            {
                /// <summary>
                /// On first access the static constructor loads the POS group through Refresh, in
                /// the same way as the other groups.
                /// </summary>
                static POS()
                {
                    Refresh();
                }
            }
        }
    }
}
