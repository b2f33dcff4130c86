/*
 * Declares permission flags as static ProfileAction properties, grouped by area under Securities.
 * Occurrence logging, custom fields, activities and cards sit under Utilizadores, and report
 * groups sit under Relatorios. Each group class fills its properties in an internal Refresh that
 * calls Securities.GetValue with a key equal to the property's own name. Its static constructor
 * calls that Refresh, so values load on the class's first use. A parent's Refresh calls its
 * children's Refresh methods, so one call reloads a whole branch. Private setters confine writes
 * to each class, and Description attributes attach a label that reflection can read.
 */
using QuabeLor.Business.ProfileActions;
using System.ComponentModel;

namespace SecurityNS
{
    /// <summary>
    /// Campo com descrição para efeitos de permissões por grupo/utilizador
    /// </summary>
    public static partial class Securities
    {
        #region Sistema
        /// <summary>
        /// Zona: Utilizadores
        /// </summary>
        public static partial class Utilizadores
        {
            #region Registo de ocorrências
            /// <summary>
            /// Tabs: Registo de ocorrências
            /// </summary>
            public static partial class RegistoOcorrencias
            {
                /// <summary>
                /// Tabs: Registo de ocorrências
                /// </summary>
                public static partial class Ocorrencias
                {
                    /// <summary>
                    /// Zona: Editar opções
                    /// </summary>
                    [DefaultValue(false)]
                    [Description("Editar opções")]
                    public static ProfileAction OcorrenciaEditarOpcoes { get; private set; }
                    /// <summary>
                    /// Zona: Nova ocorrência
                    /// </summary>
                    [DefaultValue(false)]
                    [Description("Nova ocorrência")]
                    public static ProfileAction OcorrenciaNova { get; private set; }
                    /// <summary>
                    /// Zona: Listar ocorrências
                    /// </summary>
                    [DefaultValue(false)]
                    [Description("Listar ocorrências")]
                    public static ProfileAction OcorrenciaLista { get; private set; }
                    /// <summary>
                    /// Zona: Pesquisa
                    /// </summary>
                    [DefaultValue(false)]
                    [Description("Pesquisa")]
                    public static ProfileAction OcorrenciaPesquisa { get; private set; }
                    /// <summary>
                    /// Zona: Entradas sem cartão
                    /// </summary>
                    [DefaultValue(false)]
                    [Description("Entradas sem cartão")]
                    public static ProfileAction OcorrenciaEntradaSemCartao { get; private set; }
                    /// <summary>
                    /// Zona: Tipos de Pena
                    /// </summary>
                    [DefaultValue(false)]
                    [Description("Tipos de Pena")]
                    public static ProfileAction OcorrenciaTiposDePena { get; private set; }
                }
            }
            #endregion
        
            #region Campos personalizados
            /// <summary>
            /// Tabs: Campos personalizados
            /// </summary>
            [DefaultValue(false)]
            [Description("Campos personalizados")]
            public static class CamposPersonalizados
            {
                /// <summary>
                /// Runs once, on first access to any static member of CamposPersonalizados, and the
                /// runtime runs it thread-safely. Touching only the enclosing Utilizadores class
                /// does not run it, because nested classes initialise independently of their
                /// parent.
                /// </summary>
                static CamposPersonalizados()
                {
                    // CamposPersonalizados holds no flags of its own, so this call only forwards
                    // to CPUtilizadores. A direct read such as
                    // CamposPersonalizados.CPUtilizadores.CPUEntidades runs CPUtilizadores' own
                    // static constructor, not this one.
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// Reloads the custom-field branch by delegating to each nested group. A nested
                /// group that is not called here still loads on its first use, but this method will
                /// not reload it.
                /// </summary>
                internal static void Refresh()
                {
                    // If CPUtilizadores has not been used yet, the runtime first runs its static
                    // constructor, which already calls the same Refresh. On that first pass the
                    // three keys are therefore read twice; on later calls they are read once.
                    CPUtilizadores.Refresh();
                }
                #endregion
            
                #region Utilizadores
                /// <summary>
                /// Zona: Utilizadores
                /// </summary>
                [DefaultValue(false)]
                [Description("Utilizadores")]
                public static class CPUtilizadores
                {
                    /// <summary>
                    /// Loads the three custom-field flags when any member of this class is first
                    /// used, so readers get stored values without calling Refresh themselves.
                    /// </summary>
                    static CPUtilizadores()
                    {
                        // If GetValue throws during this call, the runtime wraps the error in a
                        // TypeInitializationException. Every later access to CPUtilizadores then
                        // fails the same way instead of retrying the load.
                        Refresh();
                    }

                    #region Methods
                    /// <summary>
                    /// Overwrites all three properties with fresh results from Securities.GetValue.
                    /// The getters only return what was stored last, so calling this again is what
                    /// makes a change in stored permissions visible.
                    /// </summary>
                    internal static void Refresh()
                    {
                        // Every key in this file is the property name spelled exactly. Renaming
                        // CPUEntidades without editing this string would keep querying the old
                        // key.
                        CPUEntidades = Securities.GetValue("CPUEntidades");
                        // No assignment in this method reads another property, so the three lines
                        // can be reordered without changing what gets stored.
                        CPUResidencias = Securities.GetValue("CPUResidencias");
                        // The lookup uses the identifier, not the 'Tipo de Utente' label, so the
                        // Description text can be reworded without affecting which value is read.
                        CPUTipoUtente = Securities.GetValue("CPUTipoUtente");
                    }
                    #endregion

                    #region Entidades
                    /// <summary>
                    /// Grupo: Entidades
                    /// </summary>
                    [DefaultValue(false)]
                    [Description("Entidades")]
                    public static ProfileAction CPUEntidades { get; private set; }
                    #endregion
                
                    #region Residências
                    /// <summary>
                    /// Grupo: Residências
                    /// </summary>
                    [DefaultValue(false)]
                    [Description("Residências")]
                    public static ProfileAction CPUResidencias { get; private set; }
                    #endregion
                
                    #region Tipo de Utente
                    /// <summary>
                    /// Grupo: Tipo de Utente
                    /// </summary>
                    [DefaultValue(false)]
                    [Description("Tipo de Utente")]
                    public static ProfileAction CPUTipoUtente { get; private set; }
                    #endregion
                }
                #endregion
            }
            #endregion
        
            #region Atividades
            /// <summary>
            /// Tabs: Atividades
            /// </summary>
            [DefaultValue(false)]
            [Description("Atividades")]
            public static class Actividades
            {
                /// <summary>
                /// On first use, for example reading Actividades.ActividadesNivel, this constructor
                /// runs Refresh and its seven GetValue calls, and only then returns the stored
                /// value.
                /// </summary>
                static Actividades()
                {
                    // The [DefaultValue(false)] attributes on these properties are metadata only
                    // and assign nothing. Until this call stores results, each property holds the
                    // default of its type.
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// Internal, so any code in this assembly can call it to reload the seven activity
                /// flags after the stored permissions change.
                /// </summary>
                internal static void Refresh()
                {
                    // The key keeps the spelling of the property name, 'Actividade', while the
                    // Description reads 'Atividade'. Changing only the string to match the label
                    // would query a different key.
                    Actividade = Securities.GetValue("Actividade");
                    ActividadesPendentes = Securities.GetValue("ActividadesPendentes");
                    // The label is 'Atividades - Inscrição utilizador', but the key is the bare
                    // identifier with no accents or suffix.
                    ActividadesInscricao = Securities.GetValue("ActividadesInscricao");
                    ActividadesTurmaHorario = Securities.GetValue("ActividadesTurmaHorario");
                    // The configuration flag is read under its own key, separate from the level
                    // and class flags that follow, so each one can differ independently.
                    ActividadesConfiguracao = Securities.GetValue("ActividadesConfiguracao");
                    ActividadesNivel = Securities.GetValue("ActividadesNivel");
                    // This is the last of seven assignments. The order here does not follow the
                    // declaration order below, and nothing in the method depends on it.
                    ActividadesTurmas = Securities.GetValue("ActividadesTurmas");
                }
                #endregion

                #region Actividade
                /// <summary>
                /// Grupo: Atividade
                /// </summary>
                [DefaultValue(false)]
                [Description("Atividade")]
                public static ProfileAction Actividade { get; private set; }
                #endregion
            
                #region Atividades pendentes
                /// <summary>
                /// Grupo: Atividades pendentes
                /// </summary>
                [DefaultValue(false)]
                [Description("Atividades pendentes")]
                public static ProfileAction ActividadesPendentes { get; private set; }
                #endregion
            
                #region Atividades - Inscrição utilizador
                /// <summary>
                /// Grupo: Atividades - Inscrição utilizador
                /// </summary>
                [DefaultValue(false)]
                [Description("Atividades - Inscrição utilizador")]
                public static ProfileAction ActividadesInscricao { get; private set; }
                #endregion
            
                #region Atividades - Turma - Horários
                /// <summary>
                /// Grupo: Atividades - Turma - Horários
                /// </summary>
                [DefaultValue(false)]
                [Description("Atividades - Turma - Horários")]
                public static ProfileAction ActividadesTurmaHorario { get; private set; }
                #endregion
            
                #region Atividades - Configuração
                /// <summary>
                /// Grupo: Atividades - Configuração
                /// </summary>
                [DefaultValue(false)]
                [Description("Atividades - Configuração")]
                public static ProfileAction ActividadesConfiguracao { get; private set; }
                #endregion
            
                #region Atividades - Nível
                /// <summary>
                /// Grupo: Atividades - Nível
                /// </summary>
                [DefaultValue(false)]
                [Description("Atividades - Nível")]
                public static ProfileAction ActividadesNivel { get; private set; }
                #endregion
            
                #region Atividades - Turmas
                /// <summary>
                /// Grupo: Atividades - Turmas
                /// </summary>
                [DefaultValue(false)]
                [Description("Atividades - Turmas")]
                public static ProfileAction ActividadesTurmas { get; private set; }
                #endregion
            }
            #endregion
        
            #region Cartões
            /// <summary>
            /// Tabs: Cartões
            /// </summary>
            [Description("Cartões")]
            public static class Cartoes
            {
                /// <summary>
                /// Runs Refresh when the card class is first used. Unlike several other groups,
                /// this class and its properties carry no [DefaultValue(false)], which changes
                /// nothing at run time because that attribute assigns no value.
                /// </summary>
                static Cartoes()
                {
                    // First use loads all nineteen card flags together, so reading only
                    // Cartoes.Bloquear still makes nineteen GetValue calls.
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// Reloads the nineteen card flags in one pass. Each line replaces the stored
                /// value, so a flag whose key now yields a different result changes for every later
                /// reader.
                /// </summary>
                internal static void Refresh()
                {
                    // PedidoCartoesVis and PedidoCartoesSub are read under their own keys, apart
                    // from PedidoCartoes, so this code keeps them as independent flags.
                    PedidoCartoesVis = Securities.GetValue("PedidoCartoesVis");
                    PedidoCartoesSub = Securities.GetValue("PedidoCartoesSub");
                    GestaoCartoes = Securities.GetValue("GestaoCartoes");
                    // The key is 'Activar', while the label reads 'Ativar cartões'. Only the key
                    // reaches GetValue.
                    Activar = Securities.GetValue("Activar");
                    DesbloquearCartoes = Securities.GetValue("DesbloquearCartoes");
                    EliminarCartoesValidadeExpirada = Securities.GetValue("EliminarCartoesValidadeExpirada");
                    // AtribuirUtilizador and AssociarCartao are distinct keys. The first is
                    // labelled for assigning cards to users, the second for assigning several
                    // cards to one user.
                    AtribuirUtilizador = Securities.GetValue("AtribuirUtilizador");
                    Libertar = Securities.GetValue("Libertar");
                    AlterarValidade = Securities.GetValue("AlterarValidade");
                    // Cartao and PedirCartao are singular-form keys, separate from CriacaoCartoes
                    // and PedidoCartoes, and each fills only its own property.
                    Cartao = Securities.GetValue("Cartao");
                    PedirCartao = Securities.GetValue("PedirCartao");
                    CriacaoCartoes = Securities.GetValue("CriacaoCartoes");
                    // SubstituirCartoes here and SubstituirCartao further down differ only by the
                    // final s, yet they are separate keys and properties. Swapping one spelling
                    // for the other would read the other flag without any error.
                    SubstituirCartoes = Securities.GetValue("SubstituirCartoes");
                    PedidoCartoes = Securities.GetValue("PedidoCartoes");
                    // The RF card assignment flag has its own key, separate from
                    // AtribuirUtilizador, even though both labels concern assigning cards.
                    AtribuirCartaoRF = Securities.GetValue("AtribuirCartaoRF");
                    SubstituirCartao = Securities.GetValue("SubstituirCartao");
                    // The request-history list flag. This long key must match the property name
                    // character for character.
                    PedidoCartoesHistoricoLista = Securities.GetValue("PedidoCartoesHistoricoLista");
                    Bloquear = Securities.GetValue("Bloquear");
                    // Last assignment. Its key AssociarCartao does not echo the label 'Atribuir
                    // múltiplos cartões a utilizador', so trace this flag by its key rather than
                    // by its label.
                    AssociarCartao = Securities.GetValue("AssociarCartao");
                }
                #endregion
            
                #region Gestão de cartões de visitante
                /// <summary>
                /// Zona: Gestão de cartões de visitante
                /// </summary>
                [Description("Gestão de cartões de visitante")]
                public static ProfileAction PedidoCartoesVis { get; private set; }
                #endregion
            
                #region Gestão de cartões de substituição
                /// <summary>
                /// Zona: Gestão de cartões de substituição
                /// </summary>
                [Description("Gestão de cartões de substituição")]
                public static ProfileAction PedidoCartoesSub { get; private set; }
                #endregion
            
                #region Gestão de cartões
                /// <summary>
                /// Zona: Gestão de cartões
                /// </summary>
                [Description("Gestão de cartões")]
                public static ProfileAction GestaoCartoes { get; private set; }
                #endregion
            
                #region Ativar cartões
                /// <summary>
                /// Zona: Ativar cartões
                /// </summary>
                [Description("Ativar cartões")]
                public static ProfileAction Activar { get; private set; }
                #endregion
            
                #region Desbloquear cartões
                /// <summary>
                /// Zona: Desbloquear cartões
                /// </summary>
                [Description("Desbloquear cartões")]
                public static ProfileAction DesbloquearCartoes { get; private set; }
                #endregion
            
                #region Eliminar cartões com validade expirada
                /// <summary>
                /// Zona: Eliminar cartões com validade expirada
                /// </summary>
                [Description("Eliminar cartões com validade expirada")]
                public static ProfileAction EliminarCartoesValidadeExpirada { get; private set; }
                #endregion
            
                #region Atribuir cartões a utilizadores
                /// <summary>
                /// Zona: Atribuir cartões a utilizadores
                /// </summary>
                [Description("Atribuir cartões a utilizadores")]
                public static ProfileAction AtribuirUtilizador { get; private set; }
                #endregion
            
                #region Libertar cartões
                /// <summary>
                /// Zona: Libertar cartões
                /// </summary>
                [Description("Libertar cartões")]
                public static ProfileAction Libertar { get; private set; }
                #endregion
            
                #region Alterar validade cartões
                /// <summary>
                /// Zona: Alterar validade cartões
                /// </summary>
                [Description("Alterar validade cartões")]
                public static ProfileAction AlterarValidade { get; private set; }
                #endregion
            
                #region Cartão
                /// <summary>
                /// Zona: Cartão
                /// </summary>
                [Description("Cartão")]
                public static ProfileAction Cartao { get; private set; }
                #endregion
            
                #region Pedir cartão
                /// <summary>
                /// Zona: Pedir cartão
                /// </summary>
                [Description("Pedir cartão")]
                public static ProfileAction PedirCartao { get; private set; }
                #endregion
            
                #region Criação cartões
                /// <summary>
                /// Zona: Criação cartões
                /// </summary>
                [Description("Criação cartões")]
                public static ProfileAction CriacaoCartoes { get; private set; }
                #endregion
            
                #region Substituir cartões
                /// <summary>
                /// Zona: Substituir cartões
                /// </summary>
                [Description("Substituir cartões")]
                public static ProfileAction SubstituirCartoes { get; private set; }
                #endregion
            
                #region Pedido de cartões
                /// <summary>
                /// Zona: Pedido de cartões
                /// </summary>
                [Description("Pedido de cartões")]
                public static ProfileAction PedidoCartoes { get; private set; }
                #endregion
            
                #region Pedido de cartões - Histórico Lista
                /// <summary>
                /// Zona: Pedido de cartões - Histórico Lista
                /// </summary>
                [Description("Pedido de cartões - Histórico Lista")]
                public static ProfileAction PedidoCartoesHistoricoLista { get; private set; }
                #endregion
            
                #region Atribuir cartão RF
                /// <summary>
                /// Zona: Atribuir cartão RF
                /// </summary>
                [Description("Atribuir cartão RF")]
                public static ProfileAction AtribuirCartaoRF { get; private set; }
                #endregion
            
                #region Substituir cartão
                /// <summary>
                /// Zona: Substituir cartão
                /// </summary>
                [Description("Substituir cartão")]
                public static ProfileAction SubstituirCartao { get; private set; }
                #endregion
            
                #region Bloquear cartões
                /// <summary>
                /// Zona: Bloquear cartões
                /// </summary>
                [Description("Bloquear cartões")]
                public static ProfileAction Bloquear { get; private set; }
                #endregion
            
                #region Atribuir múltiplos cartões a utilizador
                /// <summary>
                /// Zona: Atribuir múltiplos cartões a utilizador
                /// </summary>
                [Description("Atribuir múltiplos cartões a utilizador")]
                public static ProfileAction AssociarCartao { get; private set; }
                #endregion
            }
            #endregion
        }
        #endregion
    
        #region Relatórios
        /// <summary>
        /// Zona: Relatórios
        /// </summary>
        [Description("Relatórios")]
        public static partial class Relatorios
        {
            /// <summary>
            /// Static constructor of the report root. First use of Relatorios, for example reading
            /// RelatorioAssinaturas, triggers the cascade in Refresh across every report group
            /// listed there.
            /// </summary>
            static Relatorios()
            {
                // Refresh reaches into each nested group, so a GetValue failure in any of them
                // propagates out of this constructor. Relatorios as a whole then fails with a
                // TypeInitializationException.
                Refresh();
            }

            #region Methods
            /// <summary>
            /// Reloads the root flag, then each report group in the listed order. A report group
            /// left out of this list still loads on its own first use but is not reloaded by this
            /// call.
            /// </summary>
            internal static void Refresh()
            {
                // The root's only own flag. It is read before the nested groups and does not
                // depend on any of them.
                RelatorioAssinaturas = Securities.GetValue("RelatorioAssinaturas");
                // Each nested call below first runs that group's static constructor if the group
                // has never been used, and that constructor already calls its Refresh. On that
                // first pass the group's keys are read twice; on later passes once.
                Securities.Relatorios.Relatorio_Assiduidade.Refresh();
                // Relatorio_Desporto, with reports 2801 to 2807, and Desporto further down are
                // separate classes, and both are refreshed here.
                Securities.Relatorios.Relatorio_Desporto.Refresh();
                // Cartões, Refeições and several groups after them have empty Refresh bodies, so
                // these calls read nothing. A flag added to one of those groups and assigned in
                // its Refresh would be reloaded here without changing this list.
                Securities.Relatorios.Cartões.Refresh();
                Securities.Relatorios.Refeições.Refresh();
                // Declarações reads four keys, Relatorio_1804 to Relatorio_1807.
                Securities.Relatorios.Declarações.Refresh();
                Securities.Relatorios.Terceiros.Refresh();
                Securities.Relatorios.Sistema_SIGE.Refresh();
                Securities.Relatorios.Autocarro.Refresh();
                Securities.Relatorios.Encomendas.Refresh();
                Securities.Relatorios.Pedido_de_documentos.Refresh();
                Securities.Relatorios.Pré_inscrições.Refresh();
                Securities.Relatorios.Desporto.Refresh();
                // Gestor_de_Espaços, which holds reports 2901 and 2902, and
                // Relatorio_Gestor_de_Espaços further down share the Description 'Gestor de
                // Espaços'. Only the first of the two holds flags.
                Securities.Relatorios.Gestor_de_Espaços.Refresh();
                // Registo_de_ocorrências carries report 3001. Relatorio_Registo_de_ocorrências
                // below shares its label but has an empty Refresh.
                Securities.Relatorios.Registo_de_ocorrências.Refresh();
                // The library group reads five keys, 80001 to 80005.
                Securities.Relatorios.Relatorio_Biblioteca.Refresh();
                // The suppliers group reads keys 3101 to 3103, and the next group,
                // auto-consumption, reads keys 3201 to 3205.
                Securities.Relatorios.Relatorio_Fornecedores.Refresh();
                Securities.Relatorios.Relatorio_Auto_consumos.Refresh();
                Securities.Relatorios.Relatorio_Gestor_de_Espaços.Refresh();
                Securities.Relatorios.Relatorio_Registo_de_ocorrências.Refresh();
                // Relatorio_Acessos assigns eighteen flags in its Refresh, the largest group
                // refreshed from this method.
                Securities.Relatorios.Relatorio_Acessos.Refresh();
                Securities.Relatorios.Relatorio_Movimentos.Refresh();
                Securities.Relatorios.Relatorio_Produtos.Refresh();
                Securities.Relatorios.Relatorio_Utilizadores.Refresh();
                Securities.Relatorios.Relatorio_Cartões.Refresh();
                Securities.Relatorios.Relatorio_Refeições.Refresh();
                Securities.Relatorios.Relatorio_Financeiro.Refresh();
                Securities.Relatorios.Relatorio_Declarações.Refresh();
                Securities.Relatorios.Relatorio_Terceiros.Refresh();
                Securities.Relatorios.Relatorio_Sistema_SIGE.Refresh();
                Securities.Relatorios.Relatorio_Autocarro.Refresh();
                Securities.Relatorios.Relatorio_Encomendas.Refresh();
                Securities.Relatorios.Relatorio_SMS.Refresh();
                Securities.Relatorios.Relatorio_Pedido_de_documentos.Refresh();
                Securities.Relatorios.Relatorio_Actividades.Refresh();
                Securities.Relatorios.Relatorio_Pré_inscrições.Refresh();
                // Relatorio.Refresh runs last in the cascade.
                Securities.Relatorios.Relatorio.Refresh();
            }
            #endregion
        
            #region Assinaturas Personalizadas
            /// <summary>
            /// Zona: Assinaturas Personalizadas
            /// </summary>
            [Description("Assinaturas Personalizadas")]
            public static ProfileAction RelatorioAssinaturas { get; private set; }
            #endregion
        
            #region Grupo Relatorio_Assiduidade
            /// <summary>
            /// Grupo: Relatorio_Assiduidade
            /// </summary>
            [Description("Grupo Relatorio_Assiduidade")]
            public static class Relatorio_Assiduidade
            {
                /// <summary>
                /// Loads the eight attendance report flags, keys Relatorio_2701 to Relatorio_2708,
                /// on first use of this class.
                /// </summary>
                static Relatorio_Assiduidade()
                {
                    // These properties lack [DefaultValue(false)], which makes them differ from
                    // Relatorio_Desporto's only in metadata. Their run-time values come from this
                    // call alone.
                    Refresh();
                }

                /// <summary>
                /// Assigns in the order 2704, 2703, 2702, 2701, 2707, 2706, 2705, 2708, which
                /// differs from the ascending declaration order. Each line writes a different
                /// property, so the order has no effect on what is stored.
                /// </summary>
                internal static void Refresh()
                {
                    // Relatorio_2704 has the label 'Utilizadores após hora dentro', the same label
                    // as Relatorio_1211 in Relatorio_Acessos. Their numeric keys keep them apart.
                    Relatorio_2704 = Securities.GetValue("Relatorio_2704");
                    Relatorio_2703 = Securities.GetValue("Relatorio_2703");
                    Relatorio_2702 = Securities.GetValue("Relatorio_2702");
                    Relatorio_2701 = Securities.GetValue("Relatorio_2701");
                    Relatorio_2707 = Securities.GetValue("Relatorio_2707");
                    Relatorio_2706 = Securities.GetValue("Relatorio_2706");
                    Relatorio_2705 = Securities.GetValue("Relatorio_2705");
                    // Report 2708, monthly presence, is read last. Its key is the property name,
                    // with the report number as the suffix.
                    Relatorio_2708 = Securities.GetValue("Relatorio_2708");
                }


                #region Registos de assiduidade
                /// <summary>
                /// Zona: Registos de assiduidade
                /// </summary>
                [Description("Registos de assiduidade")]
                public static ProfileAction Relatorio_2701 { get; private set; }
                #endregion

                #region Assiduidade mensal
                /// <summary>
                /// Zona: Assiduidade mensal
                /// </summary>
                [Description("Assiduidade mensal")]
                public static ProfileAction Relatorio_2702 { get; private set; }
                #endregion

                #region Utilizadores após hora
                /// <summary>
                /// Zona: Utilizadores após hora
                /// </summary>
                [Description("Utilizadores após hora")]
                public static ProfileAction Relatorio_2703 { get; private set; }
                #endregion

                #region Utilizadores após hora dentro
                /// <summary>
                /// Zona: Utilizadores após hora dentro
                /// </summary>
                [Description("Utilizadores após hora dentro")]
                public static ProfileAction Relatorio_2704 { get; private set; }
                #endregion

                #region Assiduidade
                /// <summary>
                /// Zona: Assiduidade
                /// </summary>
                [Description("Assiduidade")]
                public static ProfileAction Relatorio_2705 { get; private set; }
                #endregion

                #region Horas extras
                /// <summary>
                /// Zona: Horas extras
                /// </summary>
                [Description("Horas extras")]
                public static ProfileAction Relatorio_2706 { get; private set; }
                #endregion

                #region Horário incompleto
                /// <summary>
                /// Zona: Horário incompleto
                /// </summary>
                [Description("Horário incompleto")]
                public static ProfileAction Relatorio_2707 { get; private set; }
                #endregion

                #region Presenças mensal
                /// <summary>
                /// Zona: Presenças mensal
                /// </summary>
                [Description("Presenças mensal")]
                public static ProfileAction Relatorio_2708 { get; private set; }
                #endregion
            }
            #endregion
        
            #region Grupo Relatorio_Desporto
            /// <summary>
            /// Grupo: Relatorio_Desporto
            /// </summary>
            [DefaultValue(false)]
            [Description("Grupo Relatorio_Desporto")]
            public static class Relatorio_Desporto
            {
                /// <summary>
                /// Static constructor for the sports report group. First use reads its seven keys,
                /// 2801 to 2807.
                /// </summary>
                static Relatorio_Desporto()
                {
                    // Descriptions in this group are 'Relatorio' plus the report number, so each
                    // key and its label carry the same number, for example Relatorio_2805 with
                    // 'Relatorio 2805'.
                    Refresh();
                }

                /// <summary>
                /// Reads in descending order from 2807 to 2801. Each line writes its own property,
                /// so reordering would not change what is stored.
                /// </summary>
                internal static void Refresh()
                {
                    Relatorio_2807 = Securities.GetValue("Relatorio_2807");
                    Relatorio_2806 = Securities.GetValue("Relatorio_2806");
                    Relatorio_2805 = Securities.GetValue("Relatorio_2805");
                    Relatorio_2804 = Securities.GetValue("Relatorio_2804");
                    Relatorio_2803 = Securities.GetValue("Relatorio_2803");
                    Relatorio_2802 = Securities.GetValue("Relatorio_2802");
                    // Relatorio_2801 is read last, which completes the seven-key range for this
                    // group.
                    Relatorio_2801 = Securities.GetValue("Relatorio_2801");
                }


                #region Relatorio 2807
                /// <summary>
                /// Zona: Relatorio 2807
                /// </summary>
                [DefaultValue(false)]
                [Description("Relatorio 2807")]
                public static ProfileAction Relatorio_2807 { get; private set; }
                #endregion

                #region Relatorio 2806
                /// <summary>
                /// Zona: Relatorio 2806
                /// </summary>
                [DefaultValue(false)]
                [Description("Relatorio 2806")]
                public static ProfileAction Relatorio_2806 { get; private set; }
                #endregion

                #region Relatorio 2805
                /// <summary>
                /// Zona: Relatorio 2805
                /// </summary>
                [DefaultValue(false)]
                [Description("Relatorio 2805")]
                public static ProfileAction Relatorio_2805 { get; private set; }
                #endregion

                #region Relatorio 2804
                /// <summary>
                /// Zona: Relatorio 2804
                /// </summary>
                [DefaultValue(false)]
                [Description("Relatorio 2804")]
                public static ProfileAction Relatorio_2804 { get; private set; }
                #endregion

                #region Relatorio 2803
                /// <summary>
                /// Zona: Relatorio 2803
                /// </summary>
                [DefaultValue(false)]
                [Description("Relatorio 2803")]
                public static ProfileAction Relatorio_2803 { get; private set; }
                #endregion

                #region Relatorio 2802
                /// <summary>
                /// Zona: Relatorio 2802
                /// </summary>
                [DefaultValue(false)]
                [Description("Relatorio 2802")]
                public static ProfileAction Relatorio_2802 { get; private set; }
                #endregion

                #region Relatorio 2801
                /// <summary>
                /// Zona: Relatorio 2801
                /// </summary>
                [DefaultValue(false)]
                [Description("Relatorio 2801")]
                public static ProfileAction Relatorio_2801 { get; private set; }
                #endregion
            }
            #endregion
        
            #region Cartões
            /// <summary>
            /// Tabs: Cartões
            /// </summary>
            [Description("Cartões")]
            public static class Cartões
            {
                /// <summary>
                /// Runs once, on first use. The class declares no flags, so the call below only
                /// runs an empty method.
                /// </summary>
                static Cartões()
                {
                    // A flag added to this class and assigned in Refresh would load through this
                    // call on first use, as in the other groups.
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// Empty, because this report tab has no flags to read. The first call from the
                /// Relatorios cascade is also what first runs this class's static constructor.
                /// </summary>
                internal static void Refresh()
                {
                }
                #endregion
            }
            #endregion
        
            #region Refeições
            /// <summary>
            /// Tabs: Refeições
            /// </summary>
            [Description("Refeições")]
            public static class Refeições
            {
                /// <summary>
                /// Runs on first use of the meals tab. Since Refresh below is empty, it stores
                /// nothing.
                /// </summary>
                static Refeições()
                {
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// Empty body, so refreshing this group costs no GetValue call.
                /// </summary>
                internal static void Refresh()
                {
                }
                #endregion
            }
            #endregion
        
            #region Declarações
            /// <summary>
            /// Tabs: Declarações
            /// </summary>
            [Description("Declarações")]
            public static class Declarações
            {
                /// <summary>
                /// Loads the four tax-declaration report flags, 1804 to 1807, when the class is
                /// first used.
                /// </summary>
                static Declarações()
                {
                    // The four properties below are read only here and in later Refresh calls,
                    // because their private setters block assignment from outside the class.
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// Reads 1807 down to 1804, matching the declaration order below. Each value
                /// replaces whatever the previous Refresh stored.
                /// </summary>
                internal static void Refresh()
                {
                    // Key numbers here start with 18, unlike the 27xx attendance or 28xx sports
                    // groups. Each group in this file uses its own number range, which keeps every
                    // key in the file unique.
                    Relatorio_1807 = Securities.GetValue("Relatorio_1807");
                    Relatorio_1806 = Securities.GetValue("Relatorio_1806");
                    Relatorio_1805 = Securities.GetValue("Relatorio_1805");
                    // Relatorio_1804, the IRS values per third party and document, is the last of
                    // the four reads.
                    Relatorio_1804 = Securities.GetValue("Relatorio_1804");
                }
                #endregion
            
                #region Declaração IRS - B (geral)
                /// <summary>
                /// Zona: Declaração IRS - B (geral)
                /// </summary>
                [Description("Declaração IRS - B (geral)")]
                public static ProfileAction Relatorio_1807 { get; private set; }
                #endregion
            
                #region Declaração IRS - B (por rubrica)
                /// <summary>
                /// Zona: Declaração IRS - B (por rubrica)
                /// </summary>
                [Description("Declaração IRS - B (por rubrica)")]
                public static ProfileAction Relatorio_1806 { get; private set; }
                #endregion
            
                #region Declaração IRS em que o Cliente é aluno
                /// <summary>
                /// Zona: Declaração IRS em que o Cliente é aluno
                /// </summary>
                [Description("Declaração IRS em que o Cliente é aluno")]
                public static ProfileAction Relatorio_1805 { get; private set; }
                #endregion
            
                #region Valores de IRS Por Terceiro e Documento
                /// <summary>
                /// Zona: Valores de IRS Por Terceiro e Documento
                /// </summary>
                [Description("Valores de IRS Por Terceiro e Documento")]
                public static ProfileAction Relatorio_1804 { get; private set; }
                #endregion
            }
            #endregion
        
            #region Terceiros
            /// <summary>
            /// Tabs: Terceiros
            /// </summary>
            [Description("Terceiros")]
            public static class Terceiros
            {
                /// <summary>
                /// Runs on first use of the third-parties tab. Refresh is empty, so nothing is
                /// loaded.
                /// </summary>
                static Terceiros()
                {
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// No flags are declared in this class, so there is nothing to assign.
                /// </summary>
                internal static void Refresh()
                {
                }
                #endregion
            }
            #endregion
        
            #region Sistema SIGE
            /// <summary>
            /// Tabs: Sistema SIGE
            /// </summary>
            [Description("Sistema SIGE")]
            public static class Sistema_SIGE
            {
                /// <summary>
                /// Runs on first use of the SIGE tab and calls the empty Refresh below.
                /// </summary>
                static Sistema_SIGE()
                {
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// Empty body, so the cascade call from Relatorios.Refresh returns at once.
                /// </summary>
                internal static void Refresh()
                {
                }
                #endregion
            }
            #endregion
        
            #region Autocarro
            /// <summary>
            /// Tabs: Autocarro
            /// </summary>
            [Description("Autocarro")]
            public static class Autocarro
            {
                /// <summary>
                /// Runs on first use of the bus tab. The Refresh it calls has no assignments.
                /// </summary>
                static Autocarro()
                {
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// Empty, so no key is read for this group.
                /// </summary>
                internal static void Refresh()
                {
                }
                #endregion
            }
            #endregion
        
            #region Encomendas
            /// <summary>
            /// Tabs: Encomendas
            /// </summary>
            [Description("Encomendas")]
            public static class Encomendas
            {
                /// <summary>
                /// Runs on first use of the orders tab and calls an empty Refresh.
                /// </summary>
                static Encomendas()
                {
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// No properties exist here to assign, so the body is empty.
                /// </summary>
                internal static void Refresh()
                {
                }
                #endregion
            }
            #endregion
        
            #region Pedido de documentos
            /// <summary>
            /// Tabs: Pedido de documentos
            /// </summary>
            [Description("Pedido de documentos")]
            public static class Pedido_de_documentos
            {
                /// <summary>
                /// Runs on first use of the document-request tab. Refresh below performs no reads.
                /// </summary>
                static Pedido_de_documentos()
                {
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// Empty body, so refreshing this group has no effect on any stored value.
                /// </summary>
                internal static void Refresh()
                {
                }
                #endregion
            }
            #endregion
        
            #region Pré-inscrições
            /// <summary>
            /// Tabs: Pré-inscrições
            /// </summary>
            [Description("Pré-inscrições")]
            public static class Pré_inscrições
            {
                /// <summary>
                /// Runs on first use of the pre-registration tab and calls the empty Refresh.
                /// </summary>
                static Pré_inscrições()
                {
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// Empty, so this group contributes no GetValue call to the cascade.
                /// </summary>
                internal static void Refresh()
                {
                }
                #endregion
            }
            #endregion
        
            #region Desporto
            /// <summary>
            /// Tabs: Desporto
            /// </summary>
            [Description("Desporto")]
            public static class Desporto
            {
                /// <summary>
                /// Runs on first use of this Desporto tab. It is a different class from
                /// Relatorio_Desporto, which holds the 28xx sports report flags.
                /// </summary>
                static Desporto()
                {
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// Empty. The sports report keys are read in Relatorio_Desporto, not here.
                /// </summary>
                internal static void Refresh()
                {
                }
                #endregion
            }
            #endregion
        
            #region Gestor de Espaços
            /// <summary>
            /// Tabs: Gestor de Espaços
            /// </summary>
            [DefaultValue(false)]
            [Description("Gestor de Espaços")]
            public static class Gestor_de_Espaços
            {
                /// <summary>
                /// Static constructor for the space-management reports. First use reads the two
                /// keys Relatorio_2901 and Relatorio_2902.
                /// </summary>
                static Gestor_de_Espaços()
                {
                    // After this call, both properties hold GetValue results rather than their
                    // type's default.
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// Reads 2902 before 2901. The two writes go to different properties, so their
                /// order does not affect what is stored.
                /// </summary>
                internal static void Refresh()
                {
                    // The missing-payments flag is looked up under Relatorio_2902, not under its
                    // label 'Pagamentos em falta'.
                    Relatorio_2902 = Securities.GetValue("Relatorio_2902");
                    Relatorio_2901 = Securities.GetValue("Relatorio_2901");
                }
                #endregion
            
                #region Pagamentos em falta
                /// <summary>
                /// Zona: Pagamentos em falta
                /// </summary>
                [DefaultValue(false)]
                [Description("Pagamentos em falta")]
                public static ProfileAction Relatorio_2902 { get; private set; }
                #endregion
            
                #region Mapa Semanal
                /// <summary>
                /// Zona: Mapa Semanal
                /// </summary>
                [DefaultValue(false)]
                [Description("Mapa Semanal")]
                public static ProfileAction Relatorio_2901 { get; private set; }
                #endregion
            }
            #endregion
        
            #region Registo de ocorrências
            /// <summary>
            /// Tabs: Registo de ocorrências
            /// </summary>
            [DefaultValue(false)]
            [Description("Registo de ocorrências")]
            public static class Registo_de_ocorrências
            {
                /// <summary>
                /// Static constructor for the occurrence-statistics group. First use makes a single
                /// GetValue call.
                /// </summary>
                static Registo_de_ocorrências()
                {
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// Holds one assignment, for report 3001, the only key in the 30xx range in this
                /// file.
                /// </summary>
                internal static void Refresh()
                {
                    // The key is the property name, even though the label 'Estatisticas de
                    // ocorrências' is what reflection over Description returns.
                    Relatorio_3001 = Securities.GetValue("Relatorio_3001");
                }
                #endregion
            
                #region Estatisticas de ocorrências
                /// <summary>
                /// Zona: Estatisticas de ocorrências
                /// </summary>
                [DefaultValue(false)]
                [Description("Estatisticas de ocorrências")]
                public static ProfileAction Relatorio_3001 { get; private set; }
                #endregion
            }
            #endregion
        
            #region Biblioteca
            /// <summary>
            /// Zona: Biblioteca
            /// </summary>
            [DefaultValue(false)]
            [Description("Biblioteca")]
            public static class Relatorio_Biblioteca
            {
                /// <summary>
                /// Static constructor for the library reports. First use reads five keys, 80001 to
                /// 80005.
                /// </summary>
                static Relatorio_Biblioteca()
                {
                    // A GetValue failure during this call leaves the whole library group unusable,
                    // because each later access raises TypeInitializationException.
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// Reads from 80005 down to 80001, the same descending order as the declarations
                /// below.
                /// </summary>
                internal static void Refresh()
                {
                    // The five-digit keys in the 8000x range do not overlap the four-digit report
                    // keys elsewhere in this file.
                    Relatorio_80005 = Securities.GetValue("Relatorio_80005");
                    Relatorio_80004 = Securities.GetValue("Relatorio_80004");
                    Relatorio_80003 = Securities.GetValue("Relatorio_80003");
                    Relatorio_80002 = Securities.GetValue("Relatorio_80002");
                    // Relatorio_80001, the permanence listing, is read last.
                    Relatorio_80001 = Securities.GetValue("Relatorio_80001");
                }
                #endregion
            
                #region Acessos por Horário
                /// <summary>
                /// Zona: Acessos por Horário
                /// </summary>
                [DefaultValue(false)]
                [Description("Acessos por Horário")]
                public static ProfileAction Relatorio_80005 { get; private set; }
                #endregion
            
                #region Permanência por Ano
                /// <summary>
                /// Zona: Permanência por Ano
                /// </summary>
                [DefaultValue(false)]
                [Description("Permanência por Ano")]
                public static ProfileAction Relatorio_80004 { get; private set; }
                #endregion
            
                #region Permanência por Turma
                /// <summary>
                /// Zona: Permanência por Turma
                /// </summary>
                [DefaultValue(false)]
                [Description("Permanência por Turma")]
                public static ProfileAction Relatorio_80003 { get; private set; }
                #endregion
            
                #region Permanência por Escalão
                /// <summary>
                /// Zona: Permanência por Escalão
                /// </summary>
                [DefaultValue(false)]
                [Description("Permanência por Escalão")]
                public static ProfileAction Relatorio_80002 { get; private set; }
                #endregion
            
                #region Listagem de Permanência
                /// <summary>
                /// Zona: Listagem de Permanência
                /// </summary>
                [DefaultValue(false)]
                [Description("Listagem de Permanência")]
                public static ProfileAction Relatorio_80001 { get; private set; }
                #endregion
            }
            #endregion
        
            #region Fornecedores
            /// <summary>
            /// Tabs: Fornecedores
            /// </summary>
            [Description("Fornecedores")]
            public static class Relatorio_Fornecedores
            {
                /// <summary>
                /// Static constructor for the supplier reports. First use reads keys 3101 to 3103.
                /// </summary>
                static Relatorio_Fornecedores()
                {
                    // Once this has run, a change to supplier permissions becomes visible only
                    // when Refresh runs again, either from Relatorios.Refresh or from a direct
                    // call.
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// Reads in ascending order, 3101, 3102 and 3103, unlike the descending order used
                /// by most groups here. Each line is independent, so the difference does not
                /// matter.
                /// </summary>
                internal static void Refresh()
                {
                    // The general-list flag has key Relatorio_3101, the first number of the 31xx
                    // range.
                    Relatorio_3101 = Securities.GetValue("Relatorio_3101");
                    Relatorio_3102 = Securities.GetValue("Relatorio_3102");
                    Relatorio_3103 = Securities.GetValue("Relatorio_3103");
                }
                #endregion
            
                #region Lista geral
                /// <summary>
                /// Zona: Lista geral
                /// </summary>
                [Description("Lista geral")]
                public static ProfileAction Relatorio_3101 { get; private set; }
                #endregion
            
                #region Movimentos
                /// <summary>
                /// Zona: Movimentos
                /// </summary>
                [Description("Movimentos")]
                public static ProfileAction Relatorio_3102 { get; private set; }
                #endregion
            
                #region Encomendas para entrega
                /// <summary>
                /// Zona: Encomendas para entrega
                /// </summary>
                [Description("Encomendas para entrega")]
                public static ProfileAction Relatorio_3103 { get; private set; }
                #endregion
            }
            #endregion
        
            #region Auto-consumos
            /// <summary>
            /// Tabs: Auto-consumos
            /// </summary>
            [Description("Auto-consumos")]
            public static class Relatorio_Auto_consumos
            {
                /// <summary>
                /// Static constructor for the auto-consumption reports. First use reads five keys,
                /// 3201 to 3205.
                /// </summary>
                static Relatorio_Auto_consumos()
                {
                    // This initialises only this group. Touching it does not run the Relatorios
                    // root constructor, since nested classes initialise on their own.
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// Reads from 3205 down to 3201. Each property is written exactly once per call.
                /// </summary>
                internal static void Refresh()
                {
                    // The per-station summary flag has key Relatorio_3205, the top of the 32xx
                    // range.
                    Relatorio_3205 = Securities.GetValue("Relatorio_3205");
                    Relatorio_3204 = Securities.GetValue("Relatorio_3204");
                    Relatorio_3203 = Securities.GetValue("Relatorio_3203");
                    Relatorio_3202 = Securities.GetValue("Relatorio_3202");
                    // Relatorio_3201, the balance flag, is read last.
                    Relatorio_3201 = Securities.GetValue("Relatorio_3201");
                }
                #endregion
            
                #region Resumo por Posto
                /// <summary>
                /// Zona: Resumo por Posto
                /// </summary>
                [Description("Resumo por Posto")]
                public static ProfileAction Relatorio_3205 { get; private set; }
                #endregion
            
                #region Movimentos - Detalhe
                /// <summary>
                /// Zona: Movimentos - Detalhe
                /// </summary>
                [Description("Movimentos - Detalhe")]
                public static ProfileAction Relatorio_3204 { get; private set; }
                #endregion
            
                #region Movimentos
                /// <summary>
                /// Zona: Movimentos
                /// </summary>
                [Description("Movimentos")]
                public static ProfileAction Relatorio_3203 { get; private set; }
                #endregion
            
                #region Carregamentos
                /// <summary>
                /// Zona: Carregamentos
                /// </summary>
                [Description("Carregamentos")]
                public static ProfileAction Relatorio_3202 { get; private set; }
                #endregion
            
                #region Saldo
                /// <summary>
                /// Zona: Saldo
                /// </summary>
                [Description("Saldo")]
                public static ProfileAction Relatorio_3201 { get; private set; }
                #endregion
            }
            #endregion
        
            #region Gestor de Espaços
            /// <summary>
            /// Tabs: Gestor de Espaços
            /// </summary>
            [DefaultValue(false)]
            [Description("Gestor de Espaços")]
            public static class Relatorio_Gestor_de_Espaços
            {
                /// <summary>
                /// Runs on first use of this class, which shares its 'Gestor de Espaços' label with
                /// Gestor_de_Espaços but declares no flags.
                /// </summary>
                static Relatorio_Gestor_de_Espaços()
                {
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// Empty. Reports 2901 and 2902 are read in Gestor_de_Espaços, not here.
                /// </summary>
                internal static void Refresh()
                {
                }
                #endregion
            }
            #endregion
        
            #region Registo de ocorrências
            /// <summary>
            /// Tabs: Registo de ocorrências
            /// </summary>
            [DefaultValue(false)]
            [Description("Registo de ocorrências")]
            public static class Relatorio_Registo_de_ocorrências
            {
                /// <summary>
                /// Runs on first use of this class, which shares its 'Registo de ocorrências' label
                /// with Registo_de_ocorrências. The Refresh it calls is empty.
                /// </summary>
                static Relatorio_Registo_de_ocorrências()
                {
                    Refresh();
                }

                #region Methods
                /// <summary>
                /// Empty. Report 3001 is read in Registo_de_ocorrências, not here.
                /// </summary>
                internal static void Refresh()
                {
                }
                #endregion
            }
            #endregion
        
            #region Grupo Acessos
            /// <summary>
            /// Grupo: Acessos
            /// </summary>
            [Description("Grupo Acessos")]
            public static partial class Relatorio_Acessos
            {
                /// <summary>
                /// Static constructor for the access reports. First use runs Refresh below and its
                /// eighteen GetValue calls.
                /// </summary>
                static Relatorio_Acessos()
                {
                    // Because this class is partial, anything assigned in Refresh must be a
                    // property of this class. The call fills every such property before the first
                    // read returns.
                    Refresh();
                }

                /// <summary>
                /// Assigns eighteen flags in a mixed order: 1216, 1215, 90002, 90001, then 1207
                /// down to 1203, 1209, 1208, 1211, 1210, 1214 to 1212, 1202 and 1201. No line reads
                /// another property, so the order has no effect on what is stored.
                /// </summary>
                internal static void Refresh()
                {
                    // Key Relatorio_1216, for user access at school and on buses, is the highest
                    // 12xx number read here.
                    Relatorio_1216 = Securities.GetValue("Relatorio_1216");
                    Relatorio_1215 = Securities.GetValue("Relatorio_1215");
                    // The 90001 and 90002 no-card keys are read in this group alongside the 12xx
                    // keys. The class, not the number range, decides which group reads a key.
                    Relatorio_90002 = Securities.GetValue("Relatorio_90002");
                    Relatorio_90001 = Securities.GetValue("Relatorio_90001");
                    Relatorio_1207 = Securities.GetValue("Relatorio_1207");
                    Relatorio_1206 = Securities.GetValue("Relatorio_1206");
                    // Relatorio_1205, covering card and manual entries, is a separate key from
                    // 1203 for card-only entries and 1204 for manual-only entries. Each is granted
                    // or refused on its own.
                    Relatorio_1205 = Securities.GetValue("Relatorio_1205");
                    Relatorio_1204 = Securities.GetValue("Relatorio_1204");
                    Relatorio_1203 = Securities.GetValue("Relatorio_1203");
                    Relatorio_1209 = Securities.GetValue("Relatorio_1209");
                    Relatorio_1208 = Securities.GetValue("Relatorio_1208");
                    // Relatorio_1211 carries the same label as Relatorio_2704 in the attendance
                    // group, but it is read under its own key.
                    Relatorio_1211 = Securities.GetValue("Relatorio_1211");
                    Relatorio_1210 = Securities.GetValue("Relatorio_1210");
                    Relatorio_1214 = Securities.GetValue("Relatorio_1214");
                    Relatorio_1213 = Securities.GetValue("Relatorio_1213");
                    Relatorio_1212 = Securities.GetValue("Relatorio_1212");
                    Relatorio_1202 = Securities.GetValue("Relatorio_1202");
                    // Relatorio_1201 is read last. The keys run from 1201 to 1216, plus 90001 and
                    // 90002, for eighteen reads in all.
                    Relatorio_1201 = Securities.GetValue("Relatorio_1201");
                }


                #region Acesso utilizador (escola e autocarros)
                /// <summary>
                /// Zona: Acesso utilizador (escola e autocarros)
                /// </summary>
                [Description("Acesso utilizador (escola e autocarros)")]
                public static ProfileAction Relatorio_1216 { get; private set; }
                #endregion

                #region Saída após a hora
                /// <summary>
                /// Zona: Saída após a hora
                /// </summary>
                [Description("Saída após a hora")]
                public static ProfileAction Relatorio_1215 { get; private set; }
                #endregion

                #region Sem Cartão - Uma entrada de tolerância
                /// <summary>
                /// Zona: Sem Cartão - Uma entrada de tolerância
                /// </summary>
                [Description("Sem Cartão - Uma entrada de tolerância")]
                public static ProfileAction Relatorio_90002 { get; private set; }
                #endregion

                #region Sem Cartão - Obrigatório Cartão
                /// <summary>
                /// Zona: Sem Cartão - Obrigatório Cartão
                /// </summary>
                [Description("Sem Cartão - Obrigatório Cartão")]
                public static ProfileAction Relatorio_90001 { get; private set; }
                #endregion

                #region Entrada e saída por turma
                /// <summary>
                /// Zona: Entrada e saída por turma
                /// </summary>
                [Description("Entrada e saída por turma")]
                public static ProfileAction Relatorio_1207 { get; private set; }
                #endregion

                #region Utilizadores dentro do local
                /// <summary>
                /// Zona: Utilizadores dentro do local
                /// </summary>
                [Description("Utilizadores dentro do local")]
                public static ProfileAction Relatorio_1206 { get; private set; }
                #endregion

                #region Entrada e saída com cartão e manuais
                /// <summary>
                /// Zona: Entrada e saída com cartão e manuais
                /// </summary>
                [Description("Entrada e saída com cartão e manuais")]
                public static ProfileAction Relatorio_1205 { get; private set; }
                #endregion

                #region Entrada e saída manuais
                /// <summary>
                /// Zona: Entrada e saída manuais
                /// </summary>
                [Description("Entrada e saída manuais")]
                public static ProfileAction Relatorio_1204 { get; private set; }
                #endregion

                #region Entrada e saída com cartão
                /// <summary>
                /// Zona: Entrada e saída com cartão
                /// </summary>
                [Description("Entrada e saída com cartão")]
                public static ProfileAction Relatorio_1203 { get; private set; }
                #endregion

                #region Entrada e saída por ponto de acesso
                /// <summary>
                /// Zona: Entrada e saída por ponto de acesso
                /// </summary>
                [Description("Entrada e saída por ponto de acesso")]
                public static ProfileAction Relatorio_1209 { get; private set; }
                #endregion

                #region Entrada e saída por local
                /// <summary>
                /// Zona: Entrada e saída por local
                /// </summary>
                [Description("Entrada e saída por local")]
                public static ProfileAction Relatorio_1208 { get; private set; }
                #endregion

                #region Utilizadores após hora dentro
                /// <summary>
                /// Zona: Utilizadores após hora dentro
                /// </summary>
                [Description("Utilizadores após hora dentro")]
                public static ProfileAction Relatorio_1211 { get; private set; }
                #endregion
            }
            #endregion
        }
        #endregion
    }
}
