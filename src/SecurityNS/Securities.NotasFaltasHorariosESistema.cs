/*
 * Exposes permission handles as static ProfileAction properties, grouped into nested static
 * classes, and fetches each one from Securities.GetValue with a string key. Each group's Refresh
 * method reads its handles again, and most groups call Refresh from a static constructor, so the
 * first touch of any member loads the whole group. Sistema.Refresh reloads its own handles and
 * then calls Refresh on each nested group it names. UtTabs and NotasFaltasHorarios are not reached
 * by that chain and are reloaded only through their own Refresh. The Description and DefaultValue
 * attributes are metadata on each handle and never change what Refresh assigns.
 */
using System.ComponentModel;
using QuabeLor.Business.ProfileActions;

namespace SecurityNS
{
    public static partial class Securities
    {
        public static partial class QuabeLor
        {
            public static partial class UtTabs
            {
                /// <summary>
                /// Reassigns every tab handle from GetValue, using a key spelled exactly like the
                /// property it fills. No static constructor in this class calls it, so until
                /// something calls it the properties keep their type's default value.
                /// Sistema.Refresh does not call it either, so any permission reload that should
                /// update these tabs must call this method on its own.
                /// </summary>
                internal static void Refresh()
                {
                    // The key is a plain string, so the compiler cannot catch a misspelled key.
                    // The check is to keep each key identical to the property name, as every line
                    // in this method does.
                    TabDadosExtra = Securities.GetValue("TabDadosExtra");
                    TabAcessosAdicionais = Securities.GetValue("TabAcessosAdicionais");
                    TabDadosPessoais = Securities.GetValue("TabDadosPessoais");
                    TabGruposTurmas = Securities.GetValue("TabGruposTurmas");
                    TabContactos = Securities.GetValue("TabContactos");
                    TabRestricoes = Securities.GetValue("TabRestricoes");
                    TabMarcacaoAutomatica = Securities.GetValue("TabMarcacaoAutomatica");
                    TabConfig = Securities.GetValue("TabConfig");
                    TabFaturacao = Securities.GetValue("TabFaturacao");
                    TabCliente = Securities.GetValue("TabCliente");
                    TabCarregamentosMB = Securities.GetValue("TabCarregamentosMB");
                    TabPasse = Securities.GetValue("TabPasse");
                    TabObservacoes = Securities.GetValue("TabObservacoes");
                    TabEncomendas = Securities.GetValue("TabEncomendas");
                    TabAcessos = Securities.GetValue("TabAcessos");
                    TabMultibanco = Securities.GetValue("TabMultibanco");
                    TabFiliacao = Securities.GetValue("TabFiliacao");
                    TabBiometria = Securities.GetValue("TabBiometria");
                    // Handles are replaced one at a time. Code that reads these tabs on another
                    // thread while Refresh is running can see some new values next to some old
                    // ones.
                    TabControloAcessos = Securities.GetValue("TabControloAcessos");
                }
                /// <summary>
                /// DefaultValue(false) is only attribute metadata. It does not set the property,
                /// which stays at its type default until Refresh assigns it.
                /// </summary>
                [DefaultValue(false), Description("Utilizador - Separador Info. Complementar")]
                public static ProfileAction TabDadosExtra { get; private set; }
                /// <summary>
                /// This handle and the other tabs without DefaultValue carry only a Description, so
                /// reflection that looks for DefaultValue finds nothing on them.
                /// </summary>
                [Description("Utilizador - Separador Acessos Adicionais")]
                public static ProfileAction TabAcessosAdicionais { get; private set; }
                /// <summary>
                /// The properties are declared in a different order than Refresh fills them. Only
                /// the order of statements in Refresh decides when each handle is loaded.
                /// </summary>
                [DefaultValue(false), Description("Utilizador - Separador Biometria")]
                public static ProfileAction TabBiometria { get; private set; }
                [DefaultValue(false), Description("Utilizador - Separador Marcação Automatica")]
                public static ProfileAction TabMarcacaoAutomatica { get; private set; }
                [Description("Utilizador - Separador dados pessoais")]
                public static ProfileAction TabDadosPessoais { get; private set; }
                [Description("Utilizador  - Separador grupos e turmas")]
                public static ProfileAction TabGruposTurmas { get; private set; }
                [Description("Utilizador - Separador contactos")]
                public static ProfileAction TabContactos { get; private set; }
                [Description("Utilizador - Separador restrições")]
                public static ProfileAction TabRestricoes { get; private set; }
                [Description("Utilizador - Separador configuração")]
                public static ProfileAction TabConfig { get; private set; }
                [DefaultValue(false), Description("Utilizador - Separador faturação")]
                public static ProfileAction TabFaturacao { get; private set; }
                [DefaultValue(false), Description("Utilizador - Separador cliente")]
                public static ProfileAction TabCliente { get; private set; }
                [Description("Utilizador - Separador carregamentos MB")]
                public static ProfileAction TabCarregamentosMB { get; private set; }
                [DefaultValue(false), Description("Utilizador - Separador passe")]
                public static ProfileAction TabPasse { get; private set; }
                [Description("Utilizador - Separador observações")]
                public static ProfileAction TabObservacoes { get; private set; }
                [Description("Utilizador - Separador encomendas")]
                public static ProfileAction TabEncomendas { get; private set; }
                [Description("Utilizador - Separador acesso escolar")]
                public static ProfileAction TabAcessos { get; private set; }
                [Description("Utilizador - Separador multibanco")]
                public static ProfileAction TabMultibanco { get; private set; }
                [Description("Utilizador - Separador filiação")]
                public static ProfileAction TabFiliacao { get; private set; }

                /// <summary>
                /// The private setter leaves code inside this class, here Refresh, as the only
                /// writer. Outside code can read the handle but cannot replace it.
                /// </summary>
                [Description("Utilizador - Separador controlo acessos")]
                public static ProfileAction TabControloAcessos { get; private set; }
            }
        }
        /// <summary>
        /// This class is neither partial nor nested under Sistema, so a call to Sistema.Refresh
        /// leaves these grade, absence and timetable handles unchanged.
        /// </summary>
        [Description("Notas, faltas e horários")]
        public static class NotasFaltasHorarios
        {
            /// <summary>
            /// A static constructor runs once, before the first access to any member, so the first
            /// read of any handle here loads all sixteen. If GetValue throws here, the runtime
            /// wraps the error in a TypeInitializationException, and every later use of this class
            /// in the same application domain fails in the same way.
            /// </summary>
            static NotasFaltasHorarios()
            {
                // Putting the call here means callers never see unloaded handles on first access,
                // without having to call Refresh themselves.
                Refresh();
            }
            /// <summary>
            /// The assignments fall into three blocks that match the three regions below. A new
            /// property needs its own line here, or it stays at its default after every reload.
            /// </summary>
            internal static void Refresh()
            {
                //Alunos Horario Turma
                Horario = Securities.GetValue("Horario");
                // Each handle reads its own key. Nothing here derives one handle from another, so
                // VerHorario does not follow Horario.
                VerHorario = Securities.GetValue("VerHorario");

                GruposTurmasMultiplos = Securities.GetValue("GruposTurmasMultiplos");
                RemoverHorariosTurmas = Securities.GetValue("RemoverHorariosTurmas");
                TurmaHorario = Securities.GetValue("TurmaHorario");
                TurmaPropriedades = Securities.GetValue("TurmaPropriedades");
                Notas = Securities.GetValue("Notas");
                Faltas = Securities.GetValue("Faltas");

                //Tabelas
                Disciplinas = Securities.GetValue("Disciplinas");
                // Horarios and Horario above differ by one letter but read different keys. Check
                // which one a caller uses before renaming or merging either.
                Horarios = Securities.GetValue("Horarios");

                //Configurações
                PerfilPublicacaoNF = Securities.GetValue("PerfilPublicacaoNF");
                PublicacaoNotas = Securities.GetValue("PublicacaoNotas");
                TiposFalta = Securities.GetValue("TiposFalta");
                PerfisAvaliacao = Securities.GetValue("PerfisAvaliacao");
                PeriodosAvaliacao = Securities.GetValue("PeriodosAvaliacao");
                // HorariosGeral is a third timetable handle with its own key, separate from both
                // Horario and Horarios.
                HorariosGeral = Securities.GetValue("HorariosGeral");
            }
            #region Alunos Horario Turma
            [Description("Horarios")]
            public static ProfileAction Horario { get; private set; }
            [Description("Ver Horário")]
            public static ProfileAction VerHorario { get; private set; }
            [Description("Alterar Grupos e turmas")]
            public static ProfileAction GruposTurmasMultiplos { get; private set; }
            [Description("Remover horários de turmas")]
            public static ProfileAction RemoverHorariosTurmas { get; private set; }
            [Description("Horários turma")]
            public static ProfileAction TurmaHorario { get; private set; }
            [Description("Alterar propriedades turmas")]
            public static ProfileAction TurmaPropriedades { get; private set; }
            [Description("Notas")]
            public static ProfileAction Notas { get; private set; }
            [Description("Faltas")]
            public static ProfileAction Faltas { get; private set; }
            #endregion
            #region Tabelas
            [Description("Disciplinas")]
            public static ProfileAction Disciplinas { get; private set; }
            [Description("Horários")]
            public static ProfileAction Horarios { get; private set; }
            #endregion
            #region Configurações
            [Description("Perfil publicação notas e faltas")]
            public static ProfileAction PerfilPublicacaoNF { get; private set; }
            [Description("Publicação de notas")]
            public static ProfileAction PublicacaoNotas { get; private set; }
            [Description("Tipos de falta")]
            public static ProfileAction TiposFalta { get; private set; }
            [Description("Perfis de avaliação")]
            public static ProfileAction PerfisAvaliacao { get; private set; }
            [Description("Períodos para avaliação")]
            public static ProfileAction PeriodosAvaliacao { get; private set; }
            [Description("Tabelas - Horários")]
            public static ProfileAction HorariosGeral { get; private set; }
            #endregion
        }
        [Description("Sistema")]
        public static partial class Sistema
        {
            //Uncategorised Profiles
            static Sistema()
            {
                // Sistema.Refresh also calls Refresh on the nested classes. Calling a nested
                // class's static method first runs that class's static constructor, which already
                // calls its Refresh, and then the explicit call runs it again. So on the first
                // touch of Sistema the nested keys are read twice, and GetValue must handle
                // repeated reads of the same key.
                Refresh();
            }
            /// <summary>
            /// Reloads the twelve uncategorised handles first and then hands off to the nested
            /// groups in the listed order. If GetValue throws partway through, the handles assigned
            /// before the failure hold new values and the rest keep their previous ones.
            /// </summary>
            internal static void Refresh()
            {
                IntegracaoAD = Securities.GetValue("IntegracaoAD");
                ServidorEmail = Securities.GetValue("ServidorEmail");
                MensagensEmail = Securities.GetValue("MensagensEmail");
                EmailEnvioAlerta = Securities.GetValue("EmailEnvioAlerta");
                OperadorPostos = Securities.GetValue("OperadorPostos");
                FotocopiadoraProduto = Securities.GetValue("FotocopiadoraProduto");
                Profiles = Securities.GetValue("Profiles");
                MenuOperadores = Securities.GetValue("MenuOperadores");
                MenuSeguranca = Securities.GetValue("MenuSeguranca");
                EdicaoRelatorio = Securities.GetValue("EdicaoRelatorio");
                EstadoSincronizacao = Securities.GetValue("EstadoSincronizacao");
                // Scheduler is the last of Sistema's own handles. From here on the method only
                // delegates to the nested classes.
                Scheduler = Securities.GetValue("Scheduler");

                //Refresh Dependent Categories
                Sistema.Mensagens.Refresh();
                // Like the Mensagens call above it, each call below also starts its class's static
                // initialization if that has not run yet.
                Sistema.MenuInfraEstruturas.Refresh();
                Sistema.DashBoard.Refresh();
                Sistema.Eventos.Refresh();
                // MenuConfiguracoes.Refresh assigns nothing, so the only effect of this call is to
                // make sure that class is initialized.
                Sistema.MenuConfiguracoes.Refresh();
                Sistema.SMS.Refresh();
                Sistema.Lavandaria.Refresh();
                Sistema.ConfiguracaoSistema.Refresh();
                Sistema.Monitorizacao.Refresh();
                Sistema.Aplicacoes.Refresh();
                Sistema.Autocarros.Refresh();
                Sistema.Rede.Refresh();
                Sistema.Porteiro.Refresh();
                // Sair is refreshed last. A nested group added under Sistema needs a matching call
                // in this list, or Sistema.Refresh will not reload it.
                Sistema.Sair.Refresh();

            }
            [Description("Agendador de tarefas")]
            public static ProfileAction Scheduler { get; private set; }
            /// <summary>
            /// As elsewhere, DefaultValue(false) only annotates the property. IntegracaoAD still
            /// holds whatever GetValue returned.
            /// </summary>
            [DefaultValue(false), Description("Integração Active Directory")]
            public static ProfileAction IntegracaoAD { get; private set; }
            [Description("Parâmetros email servidores")]
            public static ProfileAction ServidorEmail { get; private set; }

            [Description("Construção de relatórios")]
            public static ProfileAction EdicaoRelatorio { get; private set; }
            /// <summary>
            /// EstadoSincronizacao also carries DefaultValue(false). Whether it is allowed still
            /// comes only from the value Refresh stored.
            /// </summary>
            [DefaultValue(false), Description("Monitorização de sincronização")]
            public static ProfileAction EstadoSincronizacao { get; private set; }
            [Description("Parâmetros email mensagens")]
            public static ProfileAction MensagensEmail { get; private set; }
            [Description("Parâmetros email alertas")]
            public static ProfileAction EmailEnvioAlerta { get; private set; }
            [Description("Postos operador")]
            public static ProfileAction OperadorPostos { get; private set; }
            [Description("Fotocopiadora Produtos")]
            public static ProfileAction FotocopiadoraProduto { get; private set; }
            [Description("Perfis de segurança")]
            public static ProfileAction Profiles { get; private set; }
            [Description("Operadores")]
            public static ProfileAction MenuOperadores { get; private set; }
            [Description("Segurança")]
            public static ProfileAction MenuSeguranca { get; private set; }


            //Parent Categories
            [Description("Mensagens")]
            public static class Mensagens
            {
                /// <summary>
                /// C# initializes nested and enclosing types separately. Reading
                /// Sistema.Mensagens.Alunos directly runs this constructor but not the one on
                /// Sistema, so Sistema's own handles are not loaded by that access.
                /// </summary>
                static Mensagens()
                {
                    Refresh();
                }

                /// <summary>
                /// Reloads seven handles. VerMensagem and VerMensagens differ by one letter but are
                /// separate keys, so a profile setting for one says nothing about the other here.
                /// </summary>
                internal static void Refresh()
                {
                    Encarregados = Securities.GetValue("Encarregados");
                    Alunos = Securities.GetValue("Alunos");
                    MensagensConfigs = Securities.GetValue("MensagensConfigs");
                    MensagensEnviadas = Securities.GetValue("MensagensEnviadas");
                    VerMensagem = Securities.GetValue("VerMensagem");
                    // EliminarMensagens has its own key. Permission to delete messages is not
                    // derived from permission to view or send them.
                    EliminarMensagens = Securities.GetValue("EliminarMensagens");
                    VerMensagens = Securities.GetValue("VerMensagens");
                }

                [Description("Mensagens - Encarregados de educação")]
                public static ProfileAction Encarregados { get; private set; }
                [Description("Mensagens - Alunos")]
                public static ProfileAction Alunos { get; private set; }
                [Description("Mensagens configurações")]
                public static ProfileAction MensagensConfigs { get; private set; }
                [Description("Mensagens Enviadas")]
                public static ProfileAction MensagensEnviadas { get; private set; }
                [Description("Mensagens")]
                public static ProfileAction VerMensagem { get; private set; }
                [Description("Eliminar mensagens")]
                public static ProfileAction EliminarMensagens { get; private set; }
                [Description("Ver mensagens")]
                public static ProfileAction VerMensagens { get; private set; }
            }
            [Description("Menu Infra-Estruturas")]
            public static class MenuInfraEstruturas
            {
                static MenuInfraEstruturas()
                {
                    Refresh();
                }
                /// <summary>
                /// The keys eventosterminal and forcaenviobio are all lower case. Keep each key in
                /// the same case and spelling as its property, as every other entry does.
                /// </summary>
                internal static void Refresh()
                {
                    eventosterminal = Securities.GetValue("eventosterminal");
                    MenuProblemas = Securities.GetValue("MenuProblemas");
                    forcaenviobio = Securities.GetValue("forcaenviobio");
                    // MenuDASHBOARD is a single menu handle of its own, separate from the five
                    // handles in the DashBoard class below.
                    MenuDASHBOARD = Securities.GetValue("MenuDASHBOARD");

                }

                [Description("Lista os eventos do terminal")]
                public static ProfileAction eventosterminal { get; private set; }
                [Description("Identificação de problemas")]
                public static ProfileAction MenuProblemas { get; private set; }
                [Description("Força envio de acessos")]
                public static ProfileAction forcaenviobio { get; private set; }
                [Description("DASHBOARD")]
                public static ProfileAction MenuDASHBOARD { get; private set; }
            }
            [Description("DashBoard")]
            public static class DashBoard
            {
                static DashBoard()
                {
                    Refresh();
                }

                /// <summary>
                /// Reloads five dashboard handles. Each key has the Dashboard prefix, unlike their
                /// short Description texts, so match on the key and not on the description.
                /// </summary>
                internal static void Refresh()
                {
                    DashboardAcessos = Securities.GetValue("DashboardAcessos");
                    DashboardCarregamentos = Securities.GetValue("DashboardCarregamentos");
                    DashboardVendas = Securities.GetValue("DashboardVendas");
                    DashboardStock = Securities.GetValue("DashboardStock");
                    DashboardRefeicoes = Securities.GetValue("DashboardRefeicoes");
                }

                [Description("Acessos")]
                public static ProfileAction DashboardAcessos { get; private set; }
                [Description("Carregamentos")]
                public static ProfileAction DashboardCarregamentos { get; private set; }
                [Description("Vendas")]
                public static ProfileAction DashboardVendas { get; private set; }
                [Description("Stock")]
                public static ProfileAction DashboardStock { get; private set; }
                [Description("Refeições")]
                public static ProfileAction DashboardRefeicoes { get; private set; }
            }
            [Description("Eventos")]
            public static class Eventos
            {
                static Eventos()
                {
                    Refresh();
                }

                /// <summary>
                /// Reloads three request handles. Only PedidosRVM carries DefaultValue(false), and
                /// as metadata it does not change what is assigned.
                /// </summary>
                internal static void Refresh()
                {
                    PedidosMBWAY = Securities.GetValue("PedidosMBWAY");
                    PedidosSIBS = Securities.GetValue("PedidosSIBS");
                    PedidosRVM = Securities.GetValue("PedidosRVM");
                }

                [Description("Pedidos MBWAY")]
                public static ProfileAction PedidosMBWAY { get; private set; }
                [Description("Pedidos SIBS")]
                public static ProfileAction PedidosSIBS { get; private set; }
                [DefaultValue(false), Description("Pedidos RVM")]
                public static ProfileAction PedidosRVM { get; private set; }
            }
            [Description("Menu configurações")]
            public static class MenuConfiguracoes
            {
                /// <summary>
                /// Because Refresh is empty, this constructor loads nothing. The class holds no
                /// handles, and the call from Sistema.Refresh only triggers its initialization.
                /// </summary>
                static MenuConfiguracoes()
                {
                    Refresh();
                }
                internal static void Refresh()
                {
                }
            }
            [Description("SMS")]
            public static class SMS
            {
                static SMS()
                {
                    Refresh();
                }

                /// <summary>
                /// Reloads seven handles. SMSAgendas, SMSAgendasUtilizadores and
                /// SMSAgendasDestinatarios are independent keys, so a profile value for the agenda
                /// handle does not carry over to its user or recipient handles.
                /// </summary>
                internal static void Refresh()
                {
                    SMSTipos = Securities.GetValue("SMSTipos");
                    SMSAgendas = Securities.GetValue("SMSAgendas");
                    SMSAgendasUtilizadores = Securities.GetValue("SMSAgendasUtilizadores");
                    SMSAgendasDestinatarios = Securities.GetValue("SMSAgendasDestinatarios");
                    SMSEnviar = Securities.GetValue("SMSEnviar");
                    SMSPesquisa = Securities.GetValue("SMSPesquisa");
                    // SMSProcessamentoManual is read from its own key, apart from SMSEnviar. Each
                    // handle is checked on its own.
                    SMSProcessamentoManual = Securities.GetValue("SMSProcessamentoManual");
                }

                [Description("Tipos de SMS")]
                public static ProfileAction SMSTipos { get; private set; }
                [Description("Agendas de SMS")]
                public static ProfileAction SMSAgendas { get; private set; }
                [Description("Utilizadores Agendas")]
                public static ProfileAction SMSAgendasUtilizadores { get; private set; }
                [Description("SMS agendas destinatários")]
                public static ProfileAction SMSAgendasDestinatarios { get; private set; }
                [Description("Enviar SMS")]
                public static ProfileAction SMSEnviar { get; private set; }
                [Description("Pesquisa SMS")]
                public static ProfileAction SMSPesquisa { get; private set; }

                [Description("SMS - Processamento manual")]
                public static ProfileAction SMSProcessamentoManual { get; private set; }
            }
            /// <summary>
            /// DefaultValue(false) on the class is metadata on the type itself. It does not reach
            /// the four handles inside, which carry their own DefaultValue(false).
            /// </summary>
            [DefaultValue(false), Description("Lavandarias")]
            public static class Lavandaria
            {
                static Lavandaria()
                {
                    Refresh();
                }
                /// <summary>
                /// Reloads the four laundry handles, and each key equals its property name.
                /// </summary>
                internal static void Refresh()
                {
                    LavandariaProgramas = Securities.GetValue("LavandariaProgramas");
                    LavandariaProdutos = Securities.GetValue("LavandariaProdutos");
                    LavandariaMaquinas = Securities.GetValue("LavandariaMaquinas");
                    Lavandarias = Securities.GetValue("Lavandarias");
                }
                [DefaultValue(false), Description("Lavandaria programas")]
                public static ProfileAction LavandariaProgramas { get; private set; }
                [DefaultValue(false), Description("Lavandaria produtos")]
                public static ProfileAction LavandariaProdutos { get; private set; }
                [DefaultValue(false), Description("Lavandaria máquinas")]
                public static ProfileAction LavandariaMaquinas { get; private set; }
                [DefaultValue(false), Description("Lavandarias")]
                public static ProfileAction Lavandarias { get; private set; }
            }
            [Description("Configurações")]
            public static class ConfiguracaoSistema
            {
                static ConfiguracaoSistema()
                {
                    Refresh();
                }

                /// <summary>
                /// Reloads twenty-five handles in three blocks separated by blank lines. The blocks
                /// only group the lines and do not affect the result, because each assignment reads
                /// an independent key.
                /// </summary>
                internal static void Refresh()
                {
                    LicencaSIGE = Securities.GetValue("LicencaSIGE");
                    LicencaTerminais = Securities.GetValue("LicencaTerminais");
                    Estabelecimento = Securities.GetValue("Estabelecimento");
                    SalasBlocos = Securities.GetValue("SalasBlocos");
                    Salas = Securities.GetValue("Salas");
                    SegurancaPermissoes = Securities.GetValue("SegurancaPermissoes");
                    SegurancaOperador = Securities.GetValue("SegurancaOperador");
                    InformacaoPortal = Securities.GetValue("InformacaoPortal");
                    NoticiasAppUnicard = Securities.GetValue("NoticiasAppUnicard");
                    Armazens = Securities.GetValue("Armazens");
                    RegimesEnsino = Securities.GetValue("RegimesEnsino");
                    Feriado = Securities.GetValue("Feriado");
                    Concelho = Securities.GetValue("Concelho");
                    SectoresEntidades = Securities.GetValue("SectoresEntidades");
                    Entidade = Securities.GetValue("Entidade");
                    // AnoEscolar and AnosLectivos below are different keys, so changing the
                    // profile for one does not change the other.
                    AnoEscolar = Securities.GetValue("AnoEscolar");

                    AnosLectivos = Securities.GetValue("AnosLectivos");
                    ParametrosConfig = Securities.GetValue("ParametrosConfig");
                    DadosEscola = Securities.GetValue("DadosEscola");
                    Traducoes = Securities.GetValue("Traducoes");
                    OpcoesRegIdioma = Securities.GetValue("OpcoesRegIdioma");
                    PermissoesParaLocais = Securities.GetValue("PermissoesParaLocais");
                    // Both the key and the property name contain the non-ASCII letter ç. The
                    // string must stay exactly as written, because an all-ASCII spelling is a
                    // different key.
                    Atualizaçoes = Securities.GetValue("Atualizaçoes");

                    LicencaHardware = Securities.GetValue("LicencaHardware");
                    // SobreSIGE is the last handle assigned in this group. Any new configuration
                    // handle must be added to this method too, or it stays at its default.
                    SobreSIGE = Securities.GetValue("SobreSIGE");
                }
                [Description("Licença SIGE(Unicard)")]
                public static ProfileAction LicencaSIGE { get; private set; }
                [DefaultValue(false), Description("Licença Terminais")]
                public static ProfileAction LicencaTerminais { get; private set; }
                [Description("Estabelecimento")]
                public static ProfileAction Estabelecimento { get; private set; }
                [Description("Salas - Blocos")]
                public static ProfileAction SalasBlocos { get; private set; }
                [Description("Salas")]
                public static ProfileAction Salas { get; private set; }
                [Description("Permissões segurança")]
                public static ProfileAction SegurancaPermissoes { get; private set; }
                [Description("Segurança operador")]
                public static ProfileAction SegurancaOperador { get; private set; }
                [Description("Informação Portal")]
                public static ProfileAction InformacaoPortal { get; private set; }
                [Description("Noticias App Unicard")]
                public static ProfileAction NoticiasAppUnicard { get; private set; }
                [Description("Armazéns")]
                public static ProfileAction Armazens { get; private set; }
                [Description("Regimes de ensino")]
                public static ProfileAction RegimesEnsino { get; private set; }
                [Description("Feriados")]
                public static ProfileAction Feriado { get; private set; }
                [Description("Concelhos")]
                public static ProfileAction Concelho { get; private set; }
                [DefaultValue(false), Description("Setores entidades")]
                public static ProfileAction SectoresEntidades { get; private set; }
                [DefaultValue(false), Description("Entidade")]
                public static ProfileAction Entidade { get; private set; }
                [Description("Ano escolar")]
                public static ProfileAction AnoEscolar { get; private set; }
                [Description("Atualizações")]
                public static ProfileAction Atualizaçoes { get; private set; }
                [Description("Anos letivos")]
                public static ProfileAction AnosLectivos { get; private set; }
                [Description("Configuração de Parâmetros")]
                public static ProfileAction ParametrosConfig { get; private set; }
                [Description("Dados da escola/instituição")]
                public static ProfileAction DadosEscola { get; private set; }
                [Description("Traduções - Idioma")]
                public static ProfileAction Traducoes { get; private set; }
                [Description("Opções regionais e de idioma")]
                public static ProfileAction OpcoesRegIdioma { get; private set; }
                [Description("Permissões para locais")]
                public static ProfileAction PermissoesParaLocais { get; private set; }
                [DefaultValue(false), Description("Licença Hardware")]
                public static ProfileAction LicencaHardware { get; private set; }
                [Description("Sobre SIGE")]
                public static ProfileAction SobreSIGE { get; private set; }
            }
            [DefaultValue(false), Description("Monitorização")]
            public static class Monitorizacao
            {
                static Monitorizacao()
                {
                    Refresh();
                }

                /// <summary>
                /// Reloads four monitoring handles. Each is declared with DefaultValue(false), and
                /// like the class-level attribute this does not influence the loaded values.
                /// </summary>
                internal static void Refresh()
                {
                    PesquisarAcessos = Securities.GetValue("PesquisarAcessos");
                    MovimentoManual = Securities.GetValue("MovimentoManual");
                    ControloVisitantes = Securities.GetValue("ControloVisitantes");
                    CartaoSubstituicao = Securities.GetValue("CartaoSubstituicao");
                }

                [DefaultValue(false), Description("Pesquisar Acessos")]
                public static ProfileAction PesquisarAcessos { get; private set; }
                [DefaultValue(false), Description("Movimento Manual")]
                public static ProfileAction MovimentoManual { get; private set; }
                [DefaultValue(false), Description("Controlo de Visitantes")]
                public static ProfileAction ControloVisitantes { get; private set; }


                [DefaultValue(false), Description("Cartão de Substituição")]
                public static ProfileAction CartaoSubstituicao { get; private set; }
            }
            [Description("Aplicações")]
            public static partial class Aplicacoes
            {
                static Aplicacoes()
                {
                    Refresh();
                }
                /// <summary>
                /// Reloads eleven application handles, each from a key that matches its property
                /// name. The static constructor above makes the first access to this class load all
                /// of them.
                /// </summary>
                internal static void Refresh()
                {
                    AppOcorrencias = Securities.GetValue("AppOcorrencias");
                    AppKiosk = Securities.GetValue("AppKiosk");
                    AppGestorEspacos = Securities.GetValue("AppGestorEspacos");
                    AppFacturacao = Securities.GetValue("AppFacturacao");
                    AppRefeitorio = Securities.GetValue("AppRefeitorio");
                    AppPorteiro = Securities.GetValue("AppPorteiro");
                    AppPOS = Securities.GetValue("AppPOS");
                    AppGestor = Securities.GetValue("AppGestor");
                    AppMonitorizacao = Securities.GetValue("AppMonitorizacao");
                    // The key keeps the exact spelling AppChamada_Acompanhates, underscore
                    // included. Any other spelling would read a different key.
                    AppChamada_Acompanhates = Securities.GetValue("AppChamada_Acompanhates");
                    AppWeb = Securities.GetValue("AppWeb");
                }
            }
        }
    }
}
