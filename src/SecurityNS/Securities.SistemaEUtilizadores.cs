/// <summary>
/// Security Classes File
/// </summary>
using System.ComponentModel;
using QuabeLor.Business.ProfileActions;

namespace SecurityNS {
  #region Securities
  /// <summary>Securities.</summary>
  public static partial class Securities {

    #region Sistema
    /// <summary>Sistema</summary>
    public static partial class Sistema {

      #region Aplicações
      /// <summary>Aplicações</summary>
      public static partial class Aplicacoes {

      #region AppOcorrencias
        /// <summary>AppOcorrencias</summary> 
        [DefaultValue(false)]
        [Description("Gestor de Ocorrências")]
        public static ProfileAction AppOcorrencias { get; private set; }
        #endregion

      #region AppKiosk
        /// <summary>AppKiosk</summary> 
        [Description("Quiosque")]
        public static ProfileAction AppKiosk { get; private set; }
        #endregion

      #region AppGestorEspacos
        /// <summary>AppGestorEspacos</summary> 
        [DefaultValue(false)]
        [Description("Gestor de espaços")]
        public static ProfileAction AppGestorEspacos { get; private set; }
        #endregion

      #region AppFacturacao
        /// <summary>AppFacturacao</summary> 
        [DefaultValue(false)]
        [Description("Faturação")]
        public static ProfileAction AppFacturacao { get; private set; }
        #endregion

      #region AppRefeitorio
        /// <summary>AppRefeitorio</summary> 
        [Description("Refeitório")]
        public static ProfileAction AppRefeitorio { get; private set; }
        #endregion

      #region AppPorteiro
        /// <summary>AppPorteiro</summary> 
        [Description("Porteiro")]
        public static ProfileAction AppPorteiro { get; private set; }
        #endregion

      #region AppPOS
        /// <summary>AppPOS</summary> 
        [Description("POS")]
        public static ProfileAction AppPOS { get; private set; }
        #endregion

      #region AppGestor
        /// <summary>AppGestor</summary> 
        [Description("Gestor")]
        public static ProfileAction AppGestor { get; private set; }
        #endregion

      #region AppMonitorizacao
        /// <summary>AppMonitorizacao</summary> 
        [DefaultValue(false)]
        [Description("Monitorização")]
        public static ProfileAction AppMonitorizacao { get; private set; }
        #endregion

      #region AppChamada_Acompanhates
        /// <summary>AppChamada_Acompanhates</summary> 
        [DefaultValue(false)]
        [Description("Chamada Acompanhates")]
        public static ProfileAction AppChamada_Acompanhates { get; private set; }
        #endregion

      #region AppWeb
        /// <summary>AppWeb</summary> 
        [Description("Portal Web")]
        public static ProfileAction AppWeb { get; private set; }
        #endregion
      }
      #endregion
      #region Autocarros
      /// <summary>Autocarros</summary>
      [DefaultValue(false)]
      [Description("Autocarros - Bus")]
      public static class Autocarros {

        /// <summary>
        /// Static constructor for the bus group. The runtime runs it once, before the first read of
        /// any property here or any call into the class, and it fills every property through
        /// Refresh. If Refresh throws at this point, the type is marked as failed and every later
        /// access raises TypeInitializationException, so a failing lookup breaks the whole group
        /// rather than one property. For example, the first read of Autocarros.BusZonas runs this
        /// constructor, which sets all eight properties, and the read then returns the value just
        /// stored for the key "BusZonas".
        /// </summary>
        static Autocarros() {
          // Without this call the properties would keep their default values until some code
          // called Refresh explicitly. With it, callers never have to initialize the group
          // themselves before reading it.
          Refresh();
        }

        /// <summary>
        /// Reads all eight bus keys again and replaces the stored values. It is internal, so only
        /// code in this assembly can force a reload after the constructor has run. The properties
        /// have private setters, so this method is the only place in the class that writes them.
        /// </summary>
        internal static void Refresh() {

          // Each key passed to GetValue is spelled exactly like the property it fills. Renaming a
          // property without changing the string keeps the old key, and changing only the string
          // changes which entry is looked up.
          BusGruposZonas = Securities.GetValue("BusGruposZonas");
          BusPeriodos = Securities.GetValue("BusPeriodos");
          BusVoltas = Securities.GetValue("BusVoltas");
          BusPercursos = Securities.GetValue("BusPercursos");
          BusZonasParagens = Securities.GetValue("BusZonasParagens");
          BusZonas = Securities.GetValue("BusZonas");
          BusAutocarroConf = Securities.GetValue("BusAutocarroConf");
          // No line in this method reads another property, so each assignment stands alone. Adding
          // a permission to this group means declaring the property below and adding one matching
          // line here. A declared property with no line here keeps its default value.
          BusAutocarro = Securities.GetValue("BusAutocarro");
        }

      #region BusGruposZonas
        /// <summary>BusGruposZonas</summary> 
        [DefaultValue(false)]
        [Description("Grupos de zonas")]
        public static ProfileAction BusGruposZonas { get; private set; }
        #endregion

      #region BusPeriodos
        /// <summary>BusPeriodos</summary> 
        [DefaultValue(false)]
        [Description("Períodos")]
        public static ProfileAction BusPeriodos { get; private set; }
        #endregion

      #region BusVoltas
        /// <summary>BusVoltas</summary> 
        [DefaultValue(false)]
        [Description("Voltas")]
        public static ProfileAction BusVoltas { get; private set; }
        #endregion

      #region BusPercursos
        /// <summary>BusPercursos</summary> 
        [DefaultValue(false)]
        [Description("Percursos")]
        public static ProfileAction BusPercursos { get; private set; }
        #endregion

      #region BusZonasParagens
        /// <summary>BusZonasParagens</summary> 
        [DefaultValue(false)]
        [Description("Paragens")]
        public static ProfileAction BusZonasParagens { get; private set; }
        #endregion

      #region BusZonas
        /// <summary>BusZonas</summary> 
        [DefaultValue(false)]
        [Description("Zonas")]
        public static ProfileAction BusZonas { get; private set; }
        #endregion

      #region BusAutocarroConf
        /// <summary>BusAutocarroConf</summary> 
        [DefaultValue(false)]
        [Description("Autocarro Configuração")]
        public static ProfileAction BusAutocarroConf { get; private set; }
        #endregion

      #region BusAutocarro
        /// <summary>BusAutocarro</summary> 
        [DefaultValue(false)]
        [Description("Autocarro")]
        public static ProfileAction BusAutocarro { get; private set; }
        #endregion
      }
      #endregion
      #region Rede
      /// <summary>Rede</summary>
      [Description("Rede")]
      public static class Rede {

        /// <summary>
        /// Static constructor for the network group. Besides its own properties, it also
        /// initializes Chuveiros and TerminaisTPA, because Refresh calls into them. Reading a
        /// nested property directly, such as Rede.Chuveiros.ChuveirosZonas, does not run this
        /// constructor, since a nested type has its own initializer, separate from its outer
        /// type's.
        /// </summary>
        static Rede() {
          // The first read of any Rede property, such as Rede.Postos, comes through here. Refresh
          // handles the two nested groups first and then stores the thirty-five keys below, so
          // Postos already holds its value when the read completes.
          Refresh();
        }

        /// <summary>
        /// Reloads the nested groups first and then every property of this class. Calling it
        /// refreshes Chuveiros as well, but calling Chuveiros.Refresh alone changes nothing in
        /// Rede.
        /// </summary>
        internal static void Refresh() {
          // The first time this line runs, Chuveiros is not yet initialized, so the runtime first
          // runs its static constructor, which itself calls Chuveiros.Refresh. The explicit call
          // then runs a second time. Both shower keys are therefore read twice on that first pass
          // and once on each later Rede refresh.
          Chuveiros.Refresh();
          // TerminaisTPA.Refresh has an empty body. On the first pass, this call's only effect is
          // to run the TerminaisTPA static constructor; on later passes it returns at once.
          TerminaisTPA.Refresh();

          // From here on, every key again matches the name of the property it fills. On a repeat
          // Refresh, each new value replaces the one stored by the previous pass.
          PlacasMxReader = Securities.GetValue("PlacasMxReader");
          PlacasDashboard = Securities.GetValue("PlacasDashboard");
          ImpressoraDocPrinter = Securities.GetValue("ImpressoraDocPrinter");
          ImpressoraDocumentos = Securities.GetValue("ImpressoraDocumentos");
          // ImpressorasAuto, ImpressorasProdutos and Impressoras are three separate keys with the
          // same prefix. Each is looked up on its own, so one can change without the others.
          ImpressorasAuto = Securities.GetValue("ImpressorasAuto");
          ImpressorasProdutos = Securities.GetValue("ImpressorasProdutos");
          Impressoras = Securities.GetValue("Impressoras");
          PlacasEthernet = Securities.GetValue("PlacasEthernet");
          // CANPlacas and CANRedes are separate keys, stored in separate properties.
          CANPlacas = Securities.GetValue("CANPlacas");
          CANRedes = Securities.GetValue("CANRedes");
          // RefeitoriosTerminais, Refeitorios and PostosRefeitorios further down are three
          // distinct keys. Sharing part of a name links none of them.
          RefeitoriosTerminais = Securities.GetValue("RefeitoriosTerminais");
          Refeitorios = Securities.GetValue("Refeitorios");
          FotocopiadorasProdutos = Securities.GetValue("FotocopiadorasProdutos");
          // Fotocopiadora here and Fotocopiadoras further down differ by one letter but are two
          // different keys filling two different properties. Mixing them up in a check reads the
          // wrong permission.
          Fotocopiadora = Securities.GetValue("Fotocopiadora");
          // MaquinasVendingProd and MaquinasVending are separate keys, following the same
          // product-plus-base pairing as the printer and photocopier entries.
          MaquinasVendingProd = Securities.GetValue("MaquinasVendingProd");
          MaquinasVending = Securities.GetValue("MaquinasVending");
          PostosVisualizacao = Securities.GetValue("PostosVisualizacao");
          SalaTurmas = Securities.GetValue("SalaTurmas");
          PostosRefeitorios = Securities.GetValue("PostosRefeitorios");
          // PostosHardware, PostosAplicacoes and Postos are read as three independent entries.
          PostosHardware = Securities.GetValue("PostosHardware");
          PostosAplicacoes = Securities.GetValue("PostosAplicacoes");
          Postos = Securities.GetValue("Postos");
          LocaisGruposPA = Securities.GetValue("LocaisGruposPA");
          LocaisPontosAcessoConf = Securities.GetValue("LocaisPontosAcessoConf");
          LocaisPontosAcesso = Securities.GetValue("LocaisPontosAcesso");
          // LocaisPontoAcessoElevador has its own key even though its Description text matches
          // LocaisPontosAcesso's. The two properties can therefore hold different values.
          LocaisPontoAcessoElevador = Securities.GetValue("LocaisPontoAcessoElevador");
          // LimparOcupacao is filled from its own key like the others. Its position among the
          // Locais entries has no effect on its value.
          LimparOcupacao = Securities.GetValue("LimparOcupacao");
          LocaisRede = Securities.GetValue("LocaisRede");
          EquitracEntidades = Securities.GetValue("EquitracEntidades");
          Fotocopiadoras = Securities.GetValue("Fotocopiadoras");
          // TerminaisBiometricos and TerminaisBiometricosConfiguracoes are two keys, so each can
          // be changed independently of the other.
          TerminaisBiometricos = Securities.GetValue("TerminaisBiometricos");
          TerminaisBiometricosConfiguracoes = Securities.GetValue("TerminaisBiometricosConfiguracoes");
          MenuLocais = Securities.GetValue("MenuLocais");
          MenuRedesOffline = Securities.GetValue("MenuRedesOffline");
          // UtilizadorClasseRestricao is declared in the middle of the property list but assigned
          // last. Since no line here reads another property, its place in this sequence does not
          // change any other value.
          UtilizadorClasseRestricao = Securities.GetValue("UtilizadorClasseRestricao");
        }

      #region PlacasMxReader
        /// <summary>PlacasMxReader</summary> 
        [Description("Placas MxReader")]
        public static ProfileAction PlacasMxReader { get; private set; }
        #endregion

      #region PlacasDashboard
        /// <summary>PlacasDashboard</summary> 
        [Description("DashBoard")]
        public static ProfileAction PlacasDashboard { get; private set; }
        #endregion

      #region ImpressoraDocPrinter
        /// <summary>ImpressoraDocPrinter</summary> 
        [DefaultValue(false)]
        [Description("Impressoras Docs - Impressoras")]
        public static ProfileAction ImpressoraDocPrinter { get; private set; }
        #endregion

      #region ImpressoraDocumentos
        /// <summary>ImpressoraDocumentos</summary> 
        [DefaultValue(false)]
        [Description("Impressoras Docs")]
        public static ProfileAction ImpressoraDocumentos { get; private set; }
        #endregion

      #region ImpressorasAuto
        /// <summary>ImpressorasAuto</summary> 
        [DefaultValue(false)]
        [Description("Impressoras - Automático")]
        public static ProfileAction ImpressorasAuto { get; private set; }
        #endregion

      #region ImpressorasProdutos
        /// <summary>ImpressorasProdutos</summary> 
        [DefaultValue(false)]
        [Description("Produtos impressoras")]
        public static ProfileAction ImpressorasProdutos { get; private set; }
        #endregion

      #region Impressoras
        /// <summary>Impressoras</summary> 
        [DefaultValue(false)]
        [Description("Impressoras")]
        public static ProfileAction Impressoras { get; private set; }
        #endregion

      #region PlacasEthernet
        /// <summary>PlacasEthernet</summary> 
        [Description("Placas Ethernet")]
        public static ProfileAction PlacasEthernet { get; private set; }
        #endregion

      #region CANPlacas
        /// <summary>CANPlacas</summary> 
        [Description("Placas CAN")]
        public static ProfileAction CANPlacas { get; private set; }
        #endregion

      #region CANRedes
        /// <summary>CANRedes</summary> 
        [Description("Redes CAN")]
        public static ProfileAction CANRedes { get; private set; }
        #endregion

      #region RefeitoriosTerminais
        /// <summary>RefeitoriosTerminais</summary> 
        [Description("Refeitórios terminais")]
        public static ProfileAction RefeitoriosTerminais { get; private set; }
        #endregion

      #region Refeitorios
        /// <summary>Refeitorios</summary> 
        [Description("Refeitórios")]
        public static ProfileAction Refeitorios { get; private set; }
        #endregion

      #region FotocopiadorasProdutos
        /// <summary>FotocopiadorasProdutos</summary> 
        [DefaultValue(false)]
        [Description("Fotocopiadoras Produtos")]
        public static ProfileAction FotocopiadorasProdutos { get; private set; }
        #endregion

      #region Fotocopiadora
        /// <summary>Fotocopiadora</summary> 
        [DefaultValue(false)]
        [Description("Fotocopiadoras")]
        public static ProfileAction Fotocopiadora { get; private set; }
        #endregion

      #region MaquinasVendingProd
        /// <summary>MaquinasVendingProd</summary> 
        [Description("Máquinas Vending Produtos")]
        public static ProfileAction MaquinasVendingProd { get; private set; }
        #endregion

      #region MaquinasVending
        /// <summary>MaquinasVending</summary> 
        [Description("Máquinas Vending")]
        public static ProfileAction MaquinasVending { get; private set; }
        #endregion

      #region PostosVisualizacao
        /// <summary>PostosVisualizacao</summary> 
        [Description("Visualização postos")]
        public static ProfileAction PostosVisualizacao { get; private set; }
        #endregion

      #region SalaTurmas
        /// <summary>SalaTurmas</summary> 
        [Description("Visualização salas Turmas")]
        public static ProfileAction SalaTurmas { get; private set; }
        #endregion

      #region UtilizadorClasseRestricao
        /// <summary>UtilizadorClasseRestricao</summary> 
        [DefaultValue(false)]
        [Description("Visualização Restrição Utilizador Classe")]
        public static ProfileAction UtilizadorClasseRestricao { get; private set; }
        #endregion

      #region PostosRefeitorios
        /// <summary>PostosRefeitorios</summary> 
        [Description("Postos Refeitórios")]
        public static ProfileAction PostosRefeitorios { get; private set; }
        #endregion

      #region PostosHardware
        /// <summary>PostosHardware</summary> 
        [Description("Postos Hardware")]
        public static ProfileAction PostosHardware { get; private set; }
        #endregion

      #region PostosAplicacoes
        /// <summary>PostosAplicacoes</summary> 
        [Description("Aplicações postos")]
        public static ProfileAction PostosAplicacoes { get; private set; }
        #endregion

      #region Postos
        /// <summary>Postos</summary> 
        [Description("Postos")]
        public static ProfileAction Postos { get; private set; }
        #endregion

      #region LocaisGruposPA
        /// <summary>LocaisGruposPA</summary> 
        [Description("Locais - Grupos de pontos de acesso")]
        public static ProfileAction LocaisGruposPA { get; private set; }
        #endregion

      #region LocaisPontosAcessoConf
        /// <summary>LocaisPontosAcessoConf</summary> 
        [Description("Pontos de acesso configurações")]
        public static ProfileAction LocaisPontosAcessoConf { get; private set; }
        #endregion

      #region LocaisPontosAcesso
        /// <summary>LocaisPontosAcesso</summary> 
        [Description("Pontos de acesso")]
        public static ProfileAction LocaisPontosAcesso { get; private set; }
        #endregion

      #region LocaisPontoAcessoElevador
        /// <summary>LocaisPontoAcessoElevador</summary> 
        [Description("Pontos de acesso")]
        public static ProfileAction LocaisPontoAcessoElevador { get; private set; }
        #endregion

      #region LimparOcupacao
        /// <summary>LimparOcupacao</summary> 
        [Description("Limpar Ocupação de local")]
        public static ProfileAction LimparOcupacao { get; private set; }
        #endregion

      #region LocaisRede
        /// <summary>LocaisRede</summary> 
        [Description("Rede Locais")]
        public static ProfileAction LocaisRede { get; private set; }
        #endregion

      #region EquitracEntidades
        /// <summary>EquitracEntidades</summary> 
        [Description("Equitrac")]
        public static ProfileAction EquitracEntidades { get; private set; }
        #endregion

      #region Fotocopiadoras
        /// <summary>Fotocopiadoras</summary> 
        [Description("Fotocopiadoras")]
        public static ProfileAction Fotocopiadoras { get; private set; }
        #endregion

      #region TerminaisBiometricos
        /// <summary>TerminaisBiometricos</summary> 
        [Description("Terminais Biométricos")]
        public static ProfileAction TerminaisBiometricos { get; private set; }
        #endregion

      #region TerminaisBiometricosConfiguracoes
        /// <summary>TerminaisBiometricosConfiguracoes</summary> 
        [Description("Terminais Biométricos - Exportar configurações")]
        public static ProfileAction TerminaisBiometricosConfiguracoes { get; private set; }
        #endregion

      #region MenuLocais
        /// <summary>MenuLocais</summary> 
        [Description("Locais")]
        public static ProfileAction MenuLocais { get; private set; }
        #endregion

      #region MenuRedesOffline
        /// <summary>MenuRedesOffline</summary> 
        [Description("Redes Offline")]
        public static ProfileAction MenuRedesOffline { get; private set; }
        #endregion


        #region Chuveiros
        /// <summary>Chuveiros</summary>
        [DefaultValue(false)]
        [Description("Chuveiros")]
        public static class Chuveiros {

          /// <summary>
          /// Static constructor for the shower group. It runs on whichever comes first: a direct
          /// read of one of its properties, or Rede.Refresh calling Chuveiros.Refresh.
          /// </summary>
          static Chuveiros() {
            // Because this constructor already calls Refresh, any code that calls
            // Chuveiros.Refresh before the type is initialized causes the two keys to be read
            // twice on that occasion.
            Refresh();
          }

          /// <summary>
          /// Reads the two shower keys. The Description "Zonas" appears both here and on
          /// Autocarros.BusZonas, but the keys differ, so ChuveirosZonas and BusZonas hold separate
          /// values.
          /// </summary>
          internal static void Refresh() {

            // Runs both from this class's own constructor and from every Rede.Refresh, so a
            // network reload always reloads these two as well.
            ChuveirosProgramas = Securities.GetValue("ChuveirosProgramas");
            ChuveirosZonas = Securities.GetValue("ChuveirosZonas");
          }

        #region ChuveirosProgramas
          /// <summary>ChuveirosProgramas</summary> 
          [DefaultValue(false)]
          [Description("Programas")]
          public static ProfileAction ChuveirosProgramas { get; private set; }
          #endregion

        #region ChuveirosZonas
          /// <summary>ChuveirosZonas</summary> 
          [DefaultValue(false)]
          [Description("Zonas")]
          public static ProfileAction ChuveirosZonas { get; private set; }
          #endregion
        }
        #endregion
        #region TerminaisTPA
        /// <summary>TerminaisTPA</summary>
        [Description("Terminais TPA")]
        public static class TerminaisTPA {

          /// <summary>
          /// TerminaisTPA declares no properties, and its Refresh stores nothing, so running this
          /// constructor has no effect on any value. Rede.Refresh still calls it next to
          /// Chuveiros.Refresh.
          /// </summary>
          static TerminaisTPA() {
            Refresh();
          }

          /// <summary>
          /// Empty body: a call completes as soon as the type initializer, if it has not yet run,
          /// has finished.
          /// </summary>
          internal static void Refresh() {
          }
        }
        #endregion
      }
      #endregion
      #region Porteiro
      /// <summary>Porteiro</summary>
      [Description("Opções porteiro")]
      public static class Porteiro {

        /// <summary>
        /// Porteiro has the same constructor-plus-Refresh layout as the other groups, but its
        /// Refresh has no body, so initializing the class stores no values.
        /// </summary>
        static Porteiro() {
          Refresh();
        }

        /// <summary>
        /// Empty body: calling it only ensures the type is initialized and changes nothing else.
        /// </summary>
        internal static void Refresh() {
        }
      }
      #endregion
      #region Sair
      /// <summary>Sair</summary>
      [Description("Sair")]
      public static class Sair {

        /// <summary>
        /// Static constructor for the exit-option group. The first read of Logout, Minimizar,
        /// Windows or Desligar runs Refresh once, so all four are set together before any of them
        /// is returned.
        /// </summary>
        static Sair() {
          Refresh();
        }

        /// <summary>
        /// Reloads the four exit permissions. Sair has no nested groups, so unlike Rede.Refresh
        /// this method touches only its own properties.
        /// </summary>
        internal static void Refresh() {

          // Each of the four keys matches its property name, following the same convention as the
          // other groups.
          Logout = Securities.GetValue("Logout");
          Minimizar = Securities.GetValue("Minimizar");
          Windows = Securities.GetValue("Windows");
          Desligar = Securities.GetValue("Desligar");
        }

      #region Logout
        /// <summary>Logout</summary> 
        [Description("Logout")]
        public static ProfileAction Logout { get; private set; }
        #endregion

      #region Minimizar
        /// <summary>Minimizar</summary> 
        [Description("Minimizar")]
        public static ProfileAction Minimizar { get; private set; }
        #endregion

      #region Windows
        /// <summary>Windows</summary> 
        [Description("Windows")]
        public static ProfileAction Windows { get; private set; }
        #endregion

      #region Desligar
        /// <summary>Desligar</summary> 
        [Description("Desligar posto")]
        public static ProfileAction Desligar { get; private set; }
        #endregion
      }
      #endregion
    }
    #endregion
    #region Utilizadores
    /// <summary>Utilizadores</summary>
    [Description("Utilizadores")]
    public static partial class Utilizadores {

      /// <summary>
      /// Static constructor for the users group. Refresh ends by refreshing the nested groups, so
      /// the first access to Utilizadores also initializes PreInscricoes, RegistoOcorrencias and
      /// Ocorrencias.
      /// </summary>
      static Utilizadores() {
        // A failure anywhere in the chain, including in a nested group's Refresh, makes this
        // constructor throw, and Utilizadores then becomes unusable for the rest of the process.
        Refresh();
      }

      /// <summary>
      /// Reloads the forty user keys first and then moves to the nested groups in the order listed
      /// at the end. This is the reverse of Rede.Refresh and RegistoOcorrencias.Refresh, which
      /// refresh nested groups before their own keys.
      /// </summary>
      internal static void Refresh() {

        Visitantes = Securities.GetValue("Visitantes");
        Turma = Securities.GetValue("Turma");
        RefeitorioAlternativo = Securities.GetValue("RefeitorioAlternativo");
        PIN = Securities.GetValue("PIN");
        AlterarTurmaUtilizadores = Securities.GetValue("AlterarTurmaUtilizadores");
        MultiAtribuicaoFerias = Securities.GetValue("MultiAtribuicaoFerias");
        PontosUtilizadores = Securities.GetValue("PontosUtilizadores");
        // The key "AlunosSuspensao" is also read by RegistoOcorrencias.Refresh into a separate
        // property of the same name. Calling RegistoOcorrencias.Refresh alone updates only that
        // nested property. This method updates both, because it calls that Refresh further down.
        AlunosSuspensao = Securities.GetValue("AlunosSuspensao");
        TransformacaoEscalao = Securities.GetValue("TransformacaoEscalao");
        // EscalaoUtilizadores and EscalaoAlternativoUtilizadores are distinct keys. So is
        // MultiEscalaoAlternativo below, which is stored in its own property.
        EscalaoUtilizadores = Securities.GetValue("EscalaoUtilizadores");
        EscalaoAlternativoUtilizadores = Securities.GetValue("EscalaoAlternativoUtilizadores");
        ParentescoUtilizadores = Securities.GetValue("ParentescoUtilizadores");
        Utilizador = Securities.GetValue("Utilizador");
        UtilizadorInactivos = Securities.GetValue("UtilizadorInactivos");
        GrupoUtilizadores = Securities.GetValue("GrupoUtilizadores");
        MenuUtilizadores = Securities.GetValue("MenuUtilizadores");
        // MultiAtribuicaoPIN is separate from PIN above, so the two can hold different values.
        MultiAtribuicaoPIN = Securities.GetValue("MultiAtribuicaoPIN");
        CriarAcompanhantes = Securities.GetValue("CriarAcompanhantes");
        RegularizacaoCredito = Securities.GetValue("RegularizacaoCredito");
        // The three Migrar keys are independent entries, each stored in its own property.
        MigrarAnoLectivo = Securities.GetValue("MigrarAnoLectivo");
        MigrarAvenca = Securities.GetValue("MigrarAvenca");
        MigrarArtigosApoio = Securities.GetValue("MigrarArtigosApoio");
        MultiEscalaoAlternativo = Securities.GetValue("MultiEscalaoAlternativo");
        MultiAtribuicaoRefeitorios = Securities.GetValue("MultiAtribuicaoRefeitorios");
        ClassesUtilizador = Securities.GetValue("ClassesUtilizador");
        EntidadesMultiplos = Securities.GetValue("EntidadesMultiplos");
        CarregamentoCSubsidiada = Securities.GetValue("CarregamentoCSubsidiada");
        RetornoSaldoContaNormal = Securities.GetValue("RetornoSaldoContaNormal");
        AlteraDadosPasseUtilizador = Securities.GetValue("AlteraDadosPasseUtilizador");
        DescontoIrmaos = Securities.GetValue("DescontoIrmaos");
        PesquisaEspecial = Securities.GetValue("PesquisaEspecial");
        InscricaoAnoLectivo = Securities.GetValue("InscricaoAnoLectivo");
        // AlterarPassword and AlterarPasswordOperadorDentroApplicacao below are two different
        // keys.
        AlterarPassword = Securities.GetValue("AlterarPassword");
        ApagarDadosUtilizador = Securities.GetValue("ApagarDadosUtilizador");
        AtivarDesativarUtilizador = Securities.GetValue("AtivarDesativarUtilizador");
        AtivarDesativarTerceiro = Securities.GetValue("AtivarDesativarTerceiro");
        ManutencaoDadosPessoais = Securities.GetValue("ManutencaoDadosPessoais");
        // CriarClientes and the next property have public setters, so code outside this class may
        // assign them. Any such value lasts only until this method runs again and overwrites it
        // from the key.
        CriarClientes = Securities.GetValue("CriarClientes");
        AlterarPasswordOperadorDentroApplicacao = Securities.GetValue("AlterarPasswordOperadorDentroApplicacao");
        // The last user key is read before any nested group is touched, so every property of
        // Utilizadores is already updated when the nested refreshes begin.
        VerTodosOsUtilizadores = Securities.GetValue("VerTodosOsUtilizadores");

        // On the first pass, the PreInscricoes static constructor runs first and already calls its
        // Refresh, and then this explicit call runs it again. Its three keys are therefore read
        // twice the first time and once on later passes.
        Utilizadores.PreInscricoes.Refresh();
        // Trace of the first pass: the RegistoOcorrencias constructor runs its Refresh (1). That
        // calls Ocorrencias.Refresh, whose own constructor runs it (a) before the explicit call
        // (b). This line's call then runs RegistoOcorrencias.Refresh again (2), which calls
        // Ocorrencias.Refresh a third time (c). The six Ocorrencias keys are read three times and
        // the two RegistoOcorrencias keys twice.
        Utilizadores.RegistoOcorrencias.Refresh();
        // The remaining nested groups are refreshed after RegistoOcorrencias, in the order
        // written. Nothing later in this method uses their results.
        Utilizadores.CamposPersonalizados.Refresh();
        Utilizadores.Actividades.Refresh();
        Utilizadores.Cartoes.Refresh();
      }

    #region VerTodosOsUtilizadores
      /// <summary>VerTodosOsUtilizadores</summary> 
      [DefaultValue(false)]
      [Description("Ver todos os utilizadores")]
      public static ProfileAction VerTodosOsUtilizadores { get; private set; }
      #endregion

    #region RetornoSaldoContaNormal
      /// <summary>RetornoSaldoContaNormal</summary> 
      [Description("Retorno de saldo de contas do tipo normal")]
      public static ProfileAction RetornoSaldoContaNormal { get; private set; }
      #endregion

    #region CarregamentoCSubsidiada
      /// <summary>CarregamentoCSubsidiada</summary> 
      [Description("Carregamento de contas subsidiadas")]
      public static ProfileAction CarregamentoCSubsidiada { get; private set; }
      #endregion

    #region EntidadesMultiplos
      /// <summary>EntidadesMultiplos</summary> 
      [Description("Entidades múltiplas")]
      public static ProfileAction EntidadesMultiplos { get; private set; }
      #endregion

    #region Visitantes
      /// <summary>Visitantes</summary> 
      [Description("Visitantes")]
      public static ProfileAction Visitantes { get; private set; }
      #endregion

    #region Turma
      /// <summary>Turma</summary> 
      [Description("Gestão de Turmas")]
      public static ProfileAction Turma { get; private set; }
      #endregion

    #region RefeitorioAlternativo
      /// <summary>RefeitorioAlternativo</summary> 
      [Description("Refeitório alternativo utilizador")]
      public static ProfileAction RefeitorioAlternativo { get; private set; }
      #endregion

    #region PIN
      /// <summary>PIN</summary> 
      [Description("Alterar PIN")]
      public static ProfileAction PIN { get; private set; }
      #endregion

    #region AlterarTurmaUtilizadores
      /// <summary>AlterarTurmaUtilizadores</summary> 
      [Description("Alterar turma a utilizadores")]
      public static ProfileAction AlterarTurmaUtilizadores { get; private set; }
      #endregion

    #region MultiAtribuicaoFerias
      /// <summary>MultiAtribuicaoFerias</summary> 
      [Description("Multi-atribuição Férias")]
      public static ProfileAction MultiAtribuicaoFerias { get; private set; }
      #endregion

    #region PontosUtilizadores
      /// <summary>PontosUtilizadores</summary> 
      [DefaultValue(false)]
      [Description("Pontos utilizadores")]
      public static ProfileAction PontosUtilizadores { get; private set; }
      #endregion

    #region AlunosSuspensao
      /// <summary>AlunosSuspensao</summary> 
      [DefaultValue(false)]
      [Description("Suspensões")]
      public static ProfileAction AlunosSuspensao { get; private set; }
      #endregion

    #region TransformacaoEscalao
      /// <summary>TransformacaoEscalao</summary> 
      [Description("Transformação de escalões")]
      public static ProfileAction TransformacaoEscalao { get; private set; }
      #endregion

    #region EscalaoAlternativoUtilizadores
      /// <summary>EscalaoAlternativoUtilizadores</summary> 
      [DefaultValue(false)]
      [Description("Escalão alternativo de utilizadores")]
      public static ProfileAction EscalaoAlternativoUtilizadores { get; private set; }
      #endregion

    #region EscalaoUtilizadores
      /// <summary>EscalaoUtilizadores</summary> 
      [Description("Escalão de utilizadores")]
      public static ProfileAction EscalaoUtilizadores { get; private set; }
      #endregion

    #region ParentescoUtilizadores
      /// <summary>ParentescoUtilizadores</summary> 
      [Description("Parentesco de utilizadores")]
      public static ProfileAction ParentescoUtilizadores { get; private set; }
      #endregion

    #region Utilizador
      /// <summary>Utilizador</summary> 
      [Description("Utilizador")]
      public static ProfileAction Utilizador { get; private set; }
      #endregion

    #region UtilizadorInactivos
      /// <summary>UtilizadorInactivos</summary> 
      [Description("Utilizadores inativos")]
      public static ProfileAction UtilizadorInactivos { get; private set; }
      #endregion

    #region PesquisaEspecial
      /// <summary>PesquisaEspecial</summary> 
      [Description("Pesquisa especial")]
      public static ProfileAction PesquisaEspecial { get; private set; }
      #endregion

    #region InscricaoAnoLectivo
      /// <summary>InscricaoAnoLectivo</summary> 
      [Description("Inscrição no ano letivo")]
      public static ProfileAction InscricaoAnoLectivo { get; private set; }
      #endregion

    #region AlterarPassword
      /// <summary>AlterarPassword</summary> 
      [Description("Alteração de password do utilizador")]
      public static ProfileAction AlterarPassword { get; private set; }
      #endregion

    #region ApagarDadosUtilizador
      /// <summary>ApagarDadosUtilizador</summary> 
      [Description("Apagar dados de utilizador")]
      public static ProfileAction ApagarDadosUtilizador { get; private set; }
      #endregion

    #region AtivarDesativarUtilizador
      /// <summary>AtivarDesativarUtilizador</summary> 
      [Description("Ativar/desativar utilizador")]
      public static ProfileAction AtivarDesativarUtilizador { get; private set; }
      #endregion

    #region AtivarDesativarTerceiro
      /// <summary>AtivarDesativarTerceiro</summary> 
      [Description("Ativar/desativar um cliente")]
      public static ProfileAction AtivarDesativarTerceiro { get; private set; }
      #endregion

    #region ManutencaoDadosPessoais
      /// <summary>ManutencaoDadosPessoais</summary> 
      [Description("Manutenção de dados de utilizador")]
      public static ProfileAction ManutencaoDadosPessoais { get; private set; }
      #endregion

    #region GrupoUtilizadores
      /// <summary>GrupoUtilizadores</summary> 
      [Description("Grupos de utilizadores")]
      public static ProfileAction GrupoUtilizadores { get; private set; }
      #endregion

    #region MenuUtilizadores
      /// <summary>MenuUtilizadores</summary> 
      [Description("Utilizadores")]
      public static ProfileAction MenuUtilizadores { get; private set; }
      #endregion

    #region MultiAtribuicaoPIN
      /// <summary>MultiAtribuicaoPIN</summary> 
      [Description("Multi-atribuição PIN")]
      public static ProfileAction MultiAtribuicaoPIN { get; private set; }
      #endregion

    #region CriarAcompanhantes
      /// <summary>CriarAcompanhantes</summary> 
      [Description("Criar acompanhantes")]
      public static ProfileAction CriarAcompanhantes { get; private set; }
      #endregion

    #region RegularizacaoCredito
      /// <summary>RegularizacaoCredito</summary> 
      [Description("Regularização de crédito")]
      public static ProfileAction RegularizacaoCredito { get; private set; }
      #endregion

    #region MigrarAnoLectivo
      /// <summary>MigrarAnoLectivo</summary> 
      [Description("Migração do Ano Letivo")]
      public static ProfileAction MigrarAnoLectivo { get; private set; }
      #endregion

    #region MigrarAvenca
      /// <summary>MigrarAvenca</summary> 
      [Description("Migração de Avenças")]
      public static ProfileAction MigrarAvenca { get; private set; }
      #endregion

    #region MigrarArtigosApoio
      /// <summary>MigrarArtigosApoio</summary> 
      [Description("Migração de Artigos de Apoio")]
      public static ProfileAction MigrarArtigosApoio { get; private set; }
      #endregion

    #region MultiEscalaoAlternativo
      /// <summary>MultiEscalaoAlternativo</summary> 
      [Description("Multi-atribuição de escalão alternativo")]
      public static ProfileAction MultiEscalaoAlternativo { get; private set; }
      #endregion

    #region MultiAtribuicaoRefeitorios
      /// <summary>MultiAtribuicaoRefeitorios</summary> 
      [Description("Multi-atribuição Refeitórios")]
      public static ProfileAction MultiAtribuicaoRefeitorios { get; private set; }
      #endregion

    #region ClassesUtilizador
      /// <summary>ClassesUtilizador</summary> 
      [Description("Classes de utilizador")]
      public static ProfileAction ClassesUtilizador { get; private set; }
      #endregion

    #region AlteraDadosPasseUtilizador
      /// <summary>AlteraDadosPasseUtilizador</summary> 
      [DefaultValue(false)]
      [Description("Alterar dados do passe do utilizador")]
      public static ProfileAction AlteraDadosPasseUtilizador { get; private set; }
      #endregion

    #region DescontoIrmaos
      /// <summary>DescontoIrmaos</summary> 
      [DefaultValue(false)]
      [Description("Desconto para irmãos")]
      public static ProfileAction DescontoIrmaos { get; private set; }
      #endregion

    #region AlterarPasswordOperadorDentroApplicacao
      /// <summary>AlterarPasswordOperadorDentroApplicacao</summary> 
      [Description("Permite a alteração da password do próprio operador na aplicação")]
      public static ProfileAction AlterarPasswordOperadorDentroApplicacao { get; set; }
      #endregion

    #region CriarClientes
      /// <summary>CriarClientes</summary> 
      [DefaultValue(false)]
      [Description("Criar clientes através de Alunos")]
      public static ProfileAction CriarClientes { get; set; }
      #endregion


      #region PreInscricoes
      /// <summary>PreInscricoes</summary>
      [DefaultValue(false)]
      [Description("Pré-inscrições")]
      public static class PreInscricoes {

        /// <summary>
        /// Static constructor for the pre-registration group. It runs on whichever comes first: the
        /// first read of one of its three properties, or the first call from Utilizadores.Refresh.
        /// </summary>
        static PreInscricoes() {
          Refresh();
        }

        /// <summary>
        /// Reads three keys. PICartas and PICartaAnos share a prefix but are distinct keys, and
        /// each property keeps its own value.
        /// </summary>
        internal static void Refresh() {

          // Like the other groups, each key matches its property name. A reload replaces all three
          // values from fresh lookups.
          PreInscritos = Securities.GetValue("PreInscritos");
          PICartas = Securities.GetValue("PICartas");
          PICartaAnos = Securities.GetValue("PICartaAnos");
        }

      #region PreInscritos
        /// <summary>PreInscritos</summary> 
        [DefaultValue(false)]
        [Description("Pré-inscritos")]
        public static ProfileAction PreInscritos { get; private set; }
        #endregion

      #region PICartas
        /// <summary>PICartas</summary> 
        [DefaultValue(false)]
        [Description("Pré-inscrições cartas")]
        public static ProfileAction PICartas { get; private set; }
        #endregion

      #region PICartaAnos
        /// <summary>PICartaAnos</summary> 
        [DefaultValue(false)]
        [Description("Anos - Cartas PI")]
        public static ProfileAction PICartaAnos { get; private set; }
        #endregion
      }
      #endregion
      #region RegistoOcorrencias
      /// <summary>RegistoOcorrencias</summary>
      [DefaultValue(false)]
      [Description("Registo de ocorrências")]
      public static partial class RegistoOcorrencias {

        /// <summary>
        /// Static constructor for the incident group. Because Refresh calls Ocorrencias.Refresh
        /// before its own keys, initializing this class also initializes Ocorrencias.
        /// </summary>
        static RegistoOcorrencias() {
          Refresh();
        }

        /// <summary>
        /// Refreshes the nested Ocorrencias group first and then its own two properties. Callers
        /// that need only Ocorrencias can call Ocorrencias.Refresh directly without touching these
        /// two.
        /// </summary>
        internal static void Refresh() {
          Ocorrencias.Refresh();

          // Same key as Utilizadores.AlunosSuspensao, stored in a separate property. After
          // Utilizadores.Refresh both hold results read from that key, but running this line alone
          // changes only this class's property.
          AlunosSuspensao = Securities.GetValue("AlunosSuspensao");
          // DiretorGestorOcorrencias is read last, after the nested group, and only from this
          // method.
          DiretorGestorOcorrencias = Securities.GetValue("DiretorGestorOcorrencias");
        }

      #region AlunosSuspensao
        /// <summary>AlunosSuspensao</summary> 
        [DefaultValue(false)]
        [Description("Suspensão")]
        public static ProfileAction AlunosSuspensao { get; private set; }
        #endregion

      #region DiretorGestorOcorrencias
        /// <summary>DiretorGestorOcorrencias</summary> 
        [DefaultValue(false)]
        [Description("Diretor gestor ocorrências")]
        public static ProfileAction DiretorGestorOcorrencias { get; private set; }
        #endregion


        #region Ocorrencias
        /// <summary>Ocorrencias</summary>
        [DefaultValue(false)]
        [Description("Registo de ocorrências")]
        public static partial class Ocorrencias {

          /// <summary>
          /// Static constructor for Ocorrencias. The first direct access to this class runs it on
          /// its own, without running the RegistoOcorrencias constructor, since the nested and
          /// outer initializers are separate.
          /// </summary>
          static Ocorrencias() {
            Refresh();
          }

          /// <summary>
          /// Reads six incident keys, each spelled like the member it is stored in. It runs once
          /// from the constructor and again every time RegistoOcorrencias.Refresh runs, which
          /// includes every Utilizadores.Refresh.
          /// </summary>
          internal static void Refresh() {

            OcorrenciaEditarOpcoes = Securities.GetValue("OcorrenciaEditarOpcoes");
            OcorrenciaNova = Securities.GetValue("OcorrenciaNova");
            OcorrenciaLista = Securities.GetValue("OcorrenciaLista");
            OcorrenciaPesquisa = Securities.GetValue("OcorrenciaPesquisa");
            OcorrenciaEntradaSemCartao = Securities.GetValue("OcorrenciaEntradaSemCartao");
            // OcorrenciaTiposDePena is the last incident key read. The six assignments do not read
            // one another, so their order here changes none of the stored values.
            OcorrenciaTiposDePena = Securities.GetValue("OcorrenciaTiposDePena");
          }
        }
        #endregion
      }
      #endregion
    }
    #endregion
  }
  #endregion
}
