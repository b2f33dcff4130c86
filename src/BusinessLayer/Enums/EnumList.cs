/*
 * Turns enum types into lists of EnumItem entries (display text plus int value) for choice lists,
 * and maps single enum values to display texts. Most static properties pass an enum type to
 * GetList, which walks Enum.GetValues, folds aliased values into one entry, names each entry from
 * its first declared identifier through FormatEnumItem and moves a -1000 value to the front; a few
 * properties then filter that list or build their entries by hand. ContasTipos and TipoPrecoCusto
 * go through GetValues with a converter (GetContaTipos, GetCusto) instead, so their texts come
 * from MioResources rather than from identifiers. The Format and Get... methods are switch tables
 * from one enum to resource strings, each with its own fallback for members it does not list. No
 * state is shared: every property call builds a new list, so a caller may change the list it gets
 * without affecting later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Business.Documentos.FechosCaixa;
using QuabeLor.Business.Hardware;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Relatorios.Enums;
using QuabeLor.Business.Requisicoes;
using QuabeLor.Business.SIGE3.Gestor;
using QuabeLor.Hardware;
using QuabeLor.SIGE.Config.Params;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;
using QuabeLor.Strings;
using QuabeLor.Business.Contabilidade.Processamento.Config;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Retencoes;
using QuabeLor.Business.Taxes.IVA;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Suspensoes;
using QuabeLor.Business.Utilizadores.Avencas;
using QuabeLor.Business.Config.Aplicacoes.Operadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Autocarros.Enums;
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Biometria;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Config.RedeSIGE.Postos.Visualizacao;
using QuabeLor.Business.Cartoes.Pedidos;
using QuabeLor.Business.Produtos.Grupos;
using QuabeLor.Business.Produtos.Restricoes;
using QuabeLor.Business.Relatorios.Enums;
using System.DirectoryServices;
using QuabeLor.Business.Horarios;
using QuabeLor.Business.Menus;
using QuabeLor.Business.Tr2000;
using QuabeLor.Business.Vectores;
using QuabeLor.SIGE;
using QuabeLor.SIGE.POS;
using QuabeLor.Business.Multibanco.Enums;
using static QuabeLor.DebitosDirectos.Data.DDBusiness;
using QuabeLor.Business.SMS;
using QuabeLor.Business.Requisicoes;
using QuabeLor.Business.Web;
using QuabeLor.PlataformaMB;
using QuabeLor.Business.PortalInformacao;
using Regional = QuabeLor.Regional;
using AutenticacaoADCampoParaPesquisarNoSige = QuabeLor.Types.Enums.AutenticacaoADCampoParaPesquisarNoSige;

namespace QuabeLor.BusinessLayer.Enums
{
  /// <summary>
  /// Every member is static and none reads or fills an instance, so callers receive plain
  /// List&lt;object&gt; or List&lt;IEnumItem&gt; objects built per call, not instances of this
  /// class.
  /// </summary>
  public class EnumList : List<EnumItem>
  {
    public static List<object> UserLevel
    {
      // GetList names each entry from the enum identifier, so the texts in this and most other
      // lists are identifiers with underscores turned into spaces and each word capitalised, not
      // resource strings.
      get { return GetList(typeof(BSUser.UserLevel)); }
    }
    public static List<object> GridUtilizadorTipos
    {
      get { return GetList(typeof(GridUtilizadorTipos)); }
    }

    public static List<object> ProcessamentoPrevioTipos
    {
      get { return GetList(typeof(ProcessamentoPrevioTipos)); }
    }

    public static List<object> CopierTipos
    {
      get { return GetList(typeof(CopierTypes)); }
    }

    public static List<IEnumItem> TipoSMSs
    {
      get
      {
        var newlist = new List<IEnumItem>();
        // Each text here is the raw ToString of the member, not passed through FormatEnumItem, so
        // underscores in a name would stay as they are.
        newlist.Add(new EnumItem(QuabeLor.Types.Enums.TipoSMS.PHC.ToString(), (int)QuabeLor.Types.Enums.TipoSMS.PHC));
        newlist.Add(new EnumItem(QuabeLor.Types.Enums.TipoSMS.PortalSms.ToString(), (int)QuabeLor.Types.Enums.TipoSMS.PortalSms));
        newlist.Add(new EnumItem(QuabeLor.Types.Enums.TipoSMS.SICL.ToString(), (int)QuabeLor.Types.Enums.TipoSMS.SICL));
        newlist.Add(new EnumItem(QuabeLor.Types.Enums.TipoSMS.MobileCriativo.ToString(), (int)QuabeLor.Types.Enums.TipoSMS.MobileCriativo));
        newlist.Add(new EnumItem(QuabeLor.Types.Enums.TipoSMS.TeleTaxe.ToString(), (int)QuabeLor.Types.Enums.TipoSMS.TeleTaxe));
        newlist.Add(new EnumItem(QuabeLor.Types.Enums.TipoSMS.MicroApp.ToString(), (int)QuabeLor.Types.Enums.TipoSMS.MicroApp));
        // The list holds exactly these six entries, in the written order rather than value order;
        // any other TipoSMS member is left out, and no -1000 entry is moved to the front.
        return newlist;
      }
    }
    public static List<object> CopierCopiaTipos
    {
      get { return GetList(typeof(TiposCopia)); }
    }
    public static List<object> CopierCopiaTamanhos
    {
      get { return GetList(typeof(TamanhosCopia)); }
    }
    public static List<object> Aplicacoes
    {
      get { return GetList(typeof(AplicacaoTipos)); }
    }
    public static List<object> Meses
    {
      // typeof takes a type, so typeof(Meses) binds to the enum even though the property has the
      // same name; the same holds for every property here that is named after its enum.
      get { return GetList(typeof(Meses)); }
    }
    public static List<object> CartaoPedidoTipos
    {
      get { return GetList(typeof(CartaoPedidoTipos)); }
    }
    public static List<object> POSModos
    {
      get { return GetList(typeof(Modos)); }
    }

    public static List<object> AcessoTipos
    {
      // Same enum as AccessTipos below, so the two properties always return lists with equal
      // entries; either name can be bound.
      get { return GetList(typeof(AccessTypes)); }
    }

    public static List<object> AccessTipos
    {
      get { return GetList(typeof(AccessTypes)); }
    }

    public static List<object> AvencaTipos
    {
      get { return GetList(typeof(AvencaTipos)); }
    }

    public static List<IEnumItem> ContasTipos
    {
      // Texts come from GetContaTipos, so this list shows resource strings; both NaoDeterminada
      // and any member that function does not list show as Seleccionar.
      get { return GetValues<ContaTipos>(GetContaTipos); }
    }

    public static List<object> PorteiroParamsVisitante
    {
      get { return GetList(typeof(QuabeLor.Business.Utilizadores.Visitantes.PorteiroParamsVisitante)); }
    }

    public static List<object> Tr2000Sige
    {
      get { return GetList(typeof(QuabeLor.Business.Imports.Tr2000SigeTipos)); }
    }

    public static List<object> LoginAcessoTipos
    {
      get { return GetList(typeof(LoginAcessoTipos)); }
    }

    public static List<object> PlataformaPagamentosTipos
    {
      get { return GetList(typeof(PlataformaPagamentosTipos)); }
    }

    public static List<object> TipoDeRefeicoes
    {
      get { return GetList(typeof(TipoRefeicoes)); }
    }

    public static List<object> TipoDeRetencao
    {
      get { return GetList(typeof(TipoDeRetencao)); }
    }
    public static List<object> APIPagamentoTipos
    {
      get { return GetList(typeof(QuabeLor.Business.APIPagamentoTipos)); }
    }
    public static List<object> EnumUniflowKeyTipos
    {
      get { return GetList(typeof(UniflowKeyTipos)); }
    }
    public static List<IEnumItem> TipoPrecoCusto
    {
      // A bare TipoPrecoCusto in an expression inside this class would bind to this property,
      // which is why GetCusto's case labels qualify the enum with its namespace; in type positions
      // such as GetValues<TipoPrecoCusto> and the parameter of GetCusto the bare name still means
      // the enum.
      get { return GetValues<TipoPrecoCusto>(GetCusto); }
    }

    /// <summary>
    /// Converter for the TipoPrecoCusto property; UltimoPreco is shown with the PrecoBase resource,
    /// and a member with no case returns an empty string, which would appear as a blank entry in
    /// that list.
    /// </summary>
    public static string GetCusto(TipoPrecoCusto t)
    {
      switch (t)
      {
        case QuabeLor.Business.Produtos.TipoPrecoCusto.UltimoPreco:
          return MioResources.PrecoBase;
        case QuabeLor.Business.Produtos.TipoPrecoCusto.UltimaEntrada:
          return MioResources.UltimaEntrada;
        case QuabeLor.Business.Produtos.TipoPrecoCusto.PrecoMedioCusto:
          return MioResources.PrecoMedioCusto;
        case QuabeLor.Business.Produtos.TipoPrecoCusto.PrecoCusto:
          return MioResources.PrecoCusto;
        case QuabeLor.Business.Produtos.TipoPrecoCusto.PrecoClasse:
          return MioResources.PrecoClasse;
        case QuabeLor.Business.Produtos.TipoPrecoCusto.Escalao:
          return MioResources.PrecoEscalao;
        default:
          return "";
      }
    }

    /// <summary>
    /// Converter for ContasTipos; SIGA is returned as a literal rather than from MioResources, and
    /// both NaoDeterminada and the default branch return Seleccionar.
    /// </summary>
    public static String GetContaTipos(ContaTipos t)
    {
      switch (t)
      {
        case ContaTipos.Normal:
          return MioResources.Normal;
        case ContaTipos.VisitaEstudo:
          return MioResources.VisitaEstudo;
        case ContaTipos.SASE:
          return MioResources.Subsidiada;
        case ContaTipos.ArtigosApoio:
          return MioResources.ArtigosApoio;
        case ContaTipos.Manuais:
          return MioResources.ManuaisEscolares;
        case ContaTipos.SMS:
          return MioResources.SMS;
        case ContaTipos.NaoDeterminada:
          return MioResources.Seleccionar;
        case ContaTipos.AutoConsumo:
          return MioResources.AutoConsumo;
        case ContaTipos.Suplementos:
          return MioResources.Suplementos;
        case ContaTipos.SIGA:
          return "SIGA";
        default:
          return MioResources.Seleccionar;
      }
    }

    public static List<object> DataTypes
    {
      get { return GetList(typeof(DataTypes)); }
    }

    public static List<object> DiasSemana
    {
      get { return GetList(typeof(DiasSemana)); }
    }

    public static List<object> DiasSemanaSemDomingo
    {
      get { return GetList(typeof(DiasSemanaSemDomingo)); }
    }

    public static List<object> HardwareTipos
    {
      get { return GetList(typeof(HardwareTipos)); }
    }

    public static List<object> ImageTipos
    {
      get { return GetList(typeof(ImageTipos)); }
    }

    public static List<object> MoneyFormats
    {
      get { return GetList(typeof(Regional.MoneyFormats)); }
    }

    public static List<object> MotivoTipos
    {
      get { return GetList(typeof(QuabeLor.Business.Motivos.MotivoTipos)); }
    }

    public static List<object> MultaMaximoTipos
    {
      get { return GetList(typeof(MultaMaximoTipos)); }
    }

    public static List<object> ParamGroups
    {
      get { return GetList(typeof(ParamGroups)); }
    }

    public static List<object> ProdutoGrupoTipos
    {
      get { return GetList(typeof(ProdutoGrupoTipos)); }
    }

    public static List<object> PlanoTipos
    {
      get { return GetList(typeof(PlanoTipos)); }
    }

    public static List<object> PlanoContaTipos
    {
      get { return GetList(typeof(PlanoContaTipos)); }
    }

    public static List<object> ParqueProdutoTipos
    {
      get { return GetList(typeof(ParqueProdutoTipos)); }
    }

    public static List<object> ParquePagoTipos
    {
      get { return GetList(typeof(ParquePagoTipos)); }
    }

    /// <summary>
    /// TipoProcessamentoCleinte is a nested type reached through the using static import of
    /// DDBusiness at the top of the file.
    /// </summary>
    public static List<object> DDTipoProcessamentoCleinte
    {
      get { return GetList(typeof(TipoProcessamentoCleinte)); }
    }

    public static List<object> ProdutoSubsidioTipos
    {
      get { return GetList(typeof(ProdutoSubsidioTipos)); }
    }

    public static List<object> ProdutoTipos
    {
      get
      {
        // GetList returns a fresh list, so the RemoveAll below changes only this caller's copy.
        List<object> res = GetList(typeof(ProdutoTipos));
        // Drops the entry whose value is 7; the cast holds because GetList only adds EnumItem
        // objects, and if the enum has no member with value 7 nothing is removed.
        res.RemoveAll(ei => ((EnumItem)ei).Value == 7);
        return res;
      }
    }

    #region Produto IO

    /// <summary>
    /// Overload picked by the argument's enum type; the ProdutoIOTipo property lists
    /// identifier-based texts, so its entries can read differently from what this method returns
    /// for the same value, and a member with no case returns an empty string.
    /// </summary>
    public static string Format(QuabeLor.BusinessLayer.IOs.ProdutoIOTipo pio)
    {
      switch (pio)
      {
        case QuabeLor.BusinessLayer.IOs.ProdutoIOTipo.Entrada:
          return MioResources.Entrada;
        case QuabeLor.BusinessLayer.IOs.ProdutoIOTipo.Saida:
          return MioResources.Saida;
        case QuabeLor.BusinessLayer.IOs.ProdutoIOTipo.RegularizacaoEntrada:
          return MioResources.RegularizacaoEntrada;
        case QuabeLor.BusinessLayer.IOs.ProdutoIOTipo.RegularizacaoSaida:
          return MioResources.RegularizacaoSaida;
        case QuabeLor.BusinessLayer.IOs.ProdutoIOTipo.Devolucao:
          return MioResources.Devolucao_de_compras;
        case QuabeLor.BusinessLayer.IOs.ProdutoIOTipo.CorreccaoStock:
          return MioResources.Correcao_de_Stock;
        default:
          return "";
      }
    }
    #endregion

    public static string Format(TiposDocumento tipo)
    {
      // Compared as an int, so a -1000 passed in yields Seleccionar whether or not the enum names
      // that value; GetList puts the same value first in TiposDocumentoList.
      if ((int)tipo == -1000)
        return QuabeLor.Strings.MioResources.Seleccionar;

      switch (tipo)
      {
        case TiposDocumento.EstornoConsumoMenu:
          return QuabeLor.Strings.MioResources.EstornoConsumoMenu;
        case TiposDocumento.VendaDinheiro:
          return QuabeLor.Strings.MioResources.VendaDinheiro;
        case TiposDocumento.VendaDinheiroEstorno:
          return QuabeLor.Strings.MioResources.VendaDinheiroEstorno;
        case TiposDocumento.Factura:
          return QuabeLor.Strings.MioResources.Factura;
        case TiposDocumento.FacturaSimplificada:
          return QuabeLor.Strings.MioResources.FacturaSimplificada;
        case TiposDocumento.Vale:
          return QuabeLor.Strings.MioResources.Vale;
        case TiposDocumento.EstornoVale:
          return QuabeLor.Strings.MioResources.EstornoVale;
        case TiposDocumento.Ticket:
          return QuabeLor.Strings.MioResources.Ticket;
        case TiposDocumento.EstornoTicket:
          return QuabeLor.Strings.MioResources.EstornoTicket;
        case TiposDocumento.Recibo:
          return QuabeLor.Strings.MioResources.Recibo;
        case TiposDocumento.EstornoRecibo:
          return QuabeLor.Strings.MioResources.EstornoRecibo;
        case TiposDocumento.EstornoAutoConsumo:
          return QuabeLor.Strings.MioResources.EstornoAutoConsumo;
        case TiposDocumento.NotaCredito:
          return QuabeLor.Strings.MioResources.NotaCredito;
        case TiposDocumento.NotaDebito:
          return QuabeLor.Strings.MioResources.NotaDebito;
        case TiposDocumento.Carregamento:
          return QuabeLor.Strings.MioResources.Carregamento;
        case TiposDocumento.CarregamentoSocial:
          return QuabeLor.Strings.MioResources.CarregamentoSocial;
        case TiposDocumento.EstornoCarregamento:
          return QuabeLor.Strings.MioResources.EstornoCarregamento;
        case TiposDocumento.EntregaEmNumerario:
          return QuabeLor.Strings.MioResources.EntregaEmNumerario;
        case TiposDocumento.EstornoEntregaEmNumerario:
          return QuabeLor.Strings.MioResources.EstornoEntregaEmNumerario;
        case TiposDocumento.OperacoesDiversas:
          return QuabeLor.Strings.MioResources.OperacoesDiversas;
        case TiposDocumento.NotaEncomenda:
          return QuabeLor.Strings.MioResources.NotaEncomenda;
        case TiposDocumento.EstornoNotaEncomenda:
          return QuabeLor.Strings.MioResources.EstornoNotaEncomenda;
        case TiposDocumento.EntradaDeProdutos:
          return QuabeLor.Strings.MioResources.EntradaDeProdutos;
        case TiposDocumento.PreparacaoDeFaturacao:
          return QuabeLor.Strings.MioResources.Preparacao_de_faturacao;
        case TiposDocumento.PreparacaoDeNotaCredito:
          return QuabeLor.Strings.MioResources.Preparacao_de_nota_de_credito;
        case TiposDocumento.SaidaStock:
          return QuabeLor.Strings.MioResources.SaidaStock;
        case TiposDocumento.AutoConsumo:
          return QuabeLor.Strings.MioResources.AutoConsumo;
        case TiposDocumento.Restituicao:
          return QuabeLor.Strings.MioResources.Restituicao;
        case TiposDocumento.ReciboAdiantamento:
          return QuabeLor.Strings.MioResources.ReciboAdiantamento;
        case TiposDocumento.DocumentoInterno:
          return QuabeLor.Strings.MioResources.DocumentoInterno;
        case TiposDocumento.ConsumoMenu:
          return QuabeLor.Strings.MioResources.ConsumoMenu;
        case TiposDocumento.TalaoDespesa:
          return QuabeLor.Strings.MioResources.TalaoDespesa;
        case TiposDocumento.DocumentoInternoEstorno:
          return QuabeLor.Strings.MioResources.DocumentoInternoEstorno;
        case TiposDocumento.RequisicaoAFornecedor:
          return QuabeLor.Strings.MioResources.RequisicaoAFornecedor;
        case TiposDocumento.DevolucaoAFornecedor:
          return QuabeLor.Strings.MioResources.DevolucaoAFornecedor;
        case TiposDocumento.StockInicial:
          return QuabeLor.Strings.MioResources.StockInicial;
        case TiposDocumento.RegularizacaoEntrada:
          return QuabeLor.Strings.MioResources.RegularizacaoEntrada;
        case TiposDocumento.RegularizacaoSaida:
          return QuabeLor.Strings.MioResources.RegularizacaoSaida;
        default:
          // Unlisted members give a fixed TipoDeDocumentoSemTraducao text rather than an empty
          // string, so a new TiposDocumento member needs a case here to get its own text.
          return QuabeLor.Strings.MioResources.TipoDeDocumentoSemTraducao;
      }
    }

    public static List<object> ProdutoIOTipo
    {
      // typeof needs the qualified name because in this class the bare ProdutoIOTipo is also this
      // property's name; entries are named from identifiers, not from Format(ProdutoIOTipo).
      get { return GetList(typeof(QuabeLor.BusinessLayer.IOs.ProdutoIOTipo)); }
    }

    public static List<object> PeriodicidadeVector
    {
      get { return GetList(typeof(PeriodicidadeVector)); }
    }

    public static List<object> RefeitorioModos
    {
      get { return GetList(typeof(RefeitorioModos)); }
    }

    public static List<object> RefeicaoTipos
    {
      get { return GetList(typeof(RefeicaoMarcacaoTipos)); }
    }

    public static List<object> TerceiroTipos
    {
      get { return GetList(typeof(TerceiroTipos)); }
    }

    public static List<object> IvaTipoCodigos
    {
      get { return GetList(typeof(IvaTipoCodigoTipos)); }
    }

    public static List<object> TerminalTipos
    {
      get { return GetList(typeof(QuabeLor.Business.Acessos.TerminalTipos)); }
    }

    public static List<object> CanCardTipos
    {
      get { return GetList(typeof(CanCardTypes)); }
    }

    public static List<object> CanCardModos
    {
      get { return GetList(typeof(CanCardModes)); }
    }

    public static List<object> RedeCanTipos
    {
      get { return GetList(typeof(CanNetTypes)); }
    }
    public static List<object> RedeCanSerialConfig
    {
      get { return GetList(typeof(SerialConfigs)); }
    }

    #region DocTiposList
    public static List<object> TiposDocumentoList
    {
      // Every TiposDocumento member, named from its identifier; Format(TiposDocumento) is not used
      // here, so list texts and formatted texts can differ.
      get { return GetList(typeof(TiposDocumento)); }
    }

    public static List<object> TiposDocumentoFechoCaixaList
    {
      get
      {
        List<object> res = GetList(typeof(TiposDocumento));
        // The predicate removes every entry that matches none of the eight types listed, so only
        // those eight survive, in GetList order; a -1000 entry is removed too unless it equals one
        // of them.
        res.RemoveAll(p => ((EnumItem)p).Value != (int)TiposDocumento.Factura
      && ((EnumItem)p).Value != (int)TiposDocumento.FacturaSimplificada
      && ((EnumItem)p).Value != (int)TiposDocumento.NotaCredito
      && ((EnumItem)p).Value != (int)TiposDocumento.NotaDebito
      && ((EnumItem)p).Value != (int)TiposDocumento.DocumentoInterno
      && ((EnumItem)p).Value != (int)TiposDocumento.ConsumoMenu
      && ((EnumItem)p).Value != (int)TiposDocumento.DocumentoInternoEstorno
      && ((EnumItem)p).Value != (int)TiposDocumento.TalaoDespesa);
        return res;
      }

    }

    #endregion

    public static List<object> AutenticacaoADCampoParaPesquisarNoSigeList
    {
      // Resolves through the using alias at the top of the file to
      // QuabeLor.Types.Enums.AutenticacaoADCampoParaPesquisarNoSige.
      get { return GetList(typeof(AutenticacaoADCampoParaPesquisarNoSige)); }
    }

    public static List<object> SaidaAutorizadaTipos
    {
      get { return GetList(typeof(QuabeLor.Business.Utilizadores.SaidasAutorizadas.SaidaAutorizadaTipos)); }
    }

    #region Pessoa
    public static List<object> Sexos
    {
      get { return GetList(typeof(Sexos)); }
    }
    #endregion

    #region Utilizador

    public static List<object> UtilizadorGrupoIcons
    {
      get { return GetList(typeof(UtilizadorGrupoIcons)); }
    }

    public static List<object> UtilizadorGrupoTipos
    {
      get { return GetList(typeof(UtilizadorGrupoTipos)); }
    }

    public static List<object> UtilizadorTipos
    {
      get { return GetList(typeof(UtilizadorTipos)); }
    }

    public static List<object> UtilizadorEstados
    {
      get { return GetList(typeof(UtilizadorEstados)); }
    }

    public static List<IEnumItem> UtilizadorGrupoTipos2
    {
      // Same entries as UtilizadorGrupoTipos, typed as List<IEnumItem> through GetEnumList instead
      // of List<object>.
      get { return GetEnumList<UtilizadorGrupoTipos>(); }
    }
    #endregion

    #region Autocarros

    public static List<object> BusOpcoes
    {
      get
      {
        return GetList(typeof(BusOpcoes));
      }
    }

    public static List<object> TipoLeituraCartao
    {
      get
      {
        return GetList(typeof(TipoLeituraCartoes));
      }
    }

    public static List<object> BusDescontoTipos
    {
      get
      {
        return GetList(typeof(BusDescontoTipos));
      }
    }

    public static List<object> NivelTipos
    {
      get
      {
        return GetList(typeof(NivelTipos));
      }
    }

    public static List<object> BusQuantidadeTipos
    {
      get { return GetList(typeof(BusQuantidadeTipos)); }
    }

    public static List<object> BusBilheteTipos
    {
      get { return GetList(typeof(BusBilheteTipos)); }
    }

    #endregion

    #region
    public static List<object> NaoQuadradosTipos
    {
      get { return GetList(typeof(NaoQuadradosTipos)); }
    }
    #endregion

    #region Relatorios
    public static List<object> CabecalhoPaginaTipos
    {
      get { return GetList(typeof(CabecalhoPaginaTipos)); }
    }

    public static List<object> CabecalhoReportTipos
    {
      get { return GetList(typeof(CabecalhoReportTipos)); }
    }

    public static List<object> FinalRelatorioTipos
    {
      get { return GetList(typeof(FinalRelatorioTipos)); }
    }

    public static List<object> RelatorioTipos
    {
      get { return GetList(typeof(RelatorioTipos)); }
    }

    public static List<object> RodapeTipos
    {
      get { return GetList(typeof(RodapeTipos)); }
    }

    public static List<object> GrupoTipos
    {
      get { return GetList(typeof(GrupoTipos)); }
    }

    public static List<object> TotaisTipos
    {
      get { return GetList(typeof(TotaisTipos)); }

    }

    public static List<object> AlinhamentoTipos
    {
      get { return GetList(typeof(Alinhamento)); }
    }

    public static List<object> TipoLocais
    {
      get { return GetList(typeof(TipoLocais)); }
    }

    public static List<object> FiltroTipos
    {
      get { return GetList(typeof(FiltroTipos)); }
    }

    public static List<object> FiltroTiposDatas
    {
      get { return GetList(typeof(FiltroTiposDatas)); }
    }

    #endregion

    #region PI
    public static List<object> TipoImagems
    {
      get { return GetList(typeof(TipoImagems)); }
    }
    #endregion

    #region Mensagens

    public static List<object> MensagemTipos
    {
      get { return GetList(typeof(QuabeLor.Business.Mensagens2.MensagemTipos)); }
    }

    public static List<object> ProdutoRestricaoTipos
    {
      get { return GetList(typeof(ProdutoRestricaoTipos)); }
    }

    #endregion

    #region TR2000

    public static List<object> TR2000UtilizadorTipos
    {
      get { return GetList(typeof(TR2000UtilizadorTipos)); }
    }

    #endregion

    #region Multibanco

    public static List<object> ReferenciaTipos
    {
      get { return GetList(typeof(ReferenciaTipos)); }
    }

    #endregion

    #region Regras autocarros

    public static List<object> BusTipoRegras
    {
      get { return GetList(typeof(BusTipoRegras)); }
    }

    #endregion

    #region Suspensões
    public static List<object> UtilizadorSuspensaoTipos
    {
      get { return GetList(typeof(UtilizadorSuspensaoTipos)); }
    }

    #endregion

    #region Pré-Venda

    public static List<object> ImprimePreVendaTipos
    {
      get
      {
        List<object> res = GetList(typeof(ImprimePreVendaTipos));
        // Drops the entry whose value is 5 from this call's fresh list; nothing is removed if no
        // member has that value.
        res.RemoveAll(p => ((EnumItem)p).Value == 5);
        return res;
      }
    }

    #endregion



    public static List<object> FuncionamentoSistemaTipos
    {
      get { return GetList(typeof(FuncionamentoSistemaTipos)); }
    }

    public static List<object> FuncionametoCodigoBarras
    {
      get { return GetList(typeof(FuncionamentoCodigoBarras)); }
    }

    public static List<object> VisualizacaoTipo
    {
      get { return GetList(typeof(VisualizacaoTipo)); }
    }

    public static List<object> RequisicaoEstados
    {
      get { return GetList(typeof(RequisicaoEstados)); }
    }

    public static List<object> TipoServicoSms
    {
      get { return GetList(typeof(TipoServicoSms)); }
    }

    public static List<object> MultiCartaoTipos
    {
      get { return GetList(typeof(MultiCartaoTipos)); }
    }

    public static List<object> PINRegraAtribuicao
    {
      get { return GetList(typeof(PINRegraAtribuicao)); }
    }

    #region Formatações

    /// <summary>
    /// Returns the raw identifier of the member, with no FormatEnumItem or resource lookup;
    /// TiposOperacoes comes in through the using static import of DDBusiness.
    /// </summary>
    public static String GetTipoOperacoesDD(TiposOperacoes tipoop)
    {
        return tipoop.ToString();
    }

    /// <summary>
    /// Members with no case fall back to their identifier through ToString, so they still show
    /// text, unformatted.
    /// </summary>
    public static string GetFechoCaixaTipos(FechoCaixaTipos tipo)
    {
      switch (tipo)
      {
        case FechoCaixaTipos.FechoCaixa:
          return MioResources.Fecho_de_caixa;
        case FechoCaixaTipos.ConsultaSaldo:
          return MioResources.ConsultaDeSaldo;
        case FechoCaixaTipos.AbrirCaixa:
          return MioResources.Abertura_de_caixa;
        case FechoCaixaTipos.Levantamento:
          return MioResources.Levantamento;
        default:
          return tipo.ToString();
      }
    }

    /// <summary>
    /// Several members reuse a TiposDocumento text; ProcessamentoAutomaticoNotaCredito joins two
    /// resources with a space, DocumentoInternoSocial shows the DocumentoInterno text, and members
    /// with no case give TipoDeDocumentoSemTraducao.
    /// </summary>
    public static string GetTipoConigSerie(TipoConfiguracaoSerie Tipo)
    {
      switch (Tipo)
      {
        case TipoConfiguracaoSerie.TransferenciasCaixas:
          return MioResources.TransferenciasCaixas;
        case TipoConfiguracaoSerie.OperacoesDiversas:
          return MioResources.OperacoesDiversas;
        case TipoConfiguracaoSerie.Carregamento:
          return MioResources.Carregamento;
        case TipoConfiguracaoSerie.ConsumoMenu:
          return MioResources.ConsumoMenu;
        case TipoConfiguracaoSerie.EstornoConsumoMenu:
          return MioResources.EstornoConsumoMenu;
        case TipoConfiguracaoSerie.EstornoCarregamento:
          return MioResources.EstornoCarregamento;
        case TipoConfiguracaoSerie.CarregamentoSocial:
          return MioResources.CarregamentoSocial;
        case TipoConfiguracaoSerie.EntregaEmNumerario:
          return MioResources.EntregaEmNumerario;
        case TipoConfiguracaoSerie.EstornoEntregaEmNumerario:
          return MioResources.EstornoEntregaEmNumerario;
        case TipoConfiguracaoSerie.FacturaSimplificada:
          return MioResources.FacturaSimplificada;
        case TipoConfiguracaoSerie.EstornoFactura:
          return MioResources.EstornoFactura;
        case TipoConfiguracaoSerie.NotaCredito:
          return MioResources.NotaCredito;
        case TipoConfiguracaoSerie.ReciboDeAdiantamento:
          return MioResources.ReciboAdiantamento;
        case TipoConfiguracaoSerie.EstornoNotaCredito:
          return MioResources.EstornoNotaCredito;
        case TipoConfiguracaoSerie.NotaDebito:
          return MioResources.NotaDebito;
        case TipoConfiguracaoSerie.EstornoNotaDebito:
          return MioResources.EstornoNotaDebito;
        case TipoConfiguracaoSerie.NotaEncomenda:
          return MioResources.NotaEncomenda;
        case TipoConfiguracaoSerie.EstornoNotaEncomenda:
          return MioResources.EstornoNotaEncomenda;
        case TipoConfiguracaoSerie.EntradaStock:
          return MioResources.EntradaStock;
        case TipoConfiguracaoSerie.SaidaStock:
          return MioResources.SaidaStock;
        case TipoConfiguracaoSerie.Recibo:
          return MioResources.Recibo;
        case TipoConfiguracaoSerie.EstornoRecibo:
          return MioResources.EstornoRecibo;
        case TipoConfiguracaoSerie.RetornoDeSaldo:
          return MioResources.RetornoSaldo;
        case TipoConfiguracaoSerie.EstornoDeRetornoDeSaldo:
          return MioResources.EstornoDeRetornoDeSaldo;
        case TipoConfiguracaoSerie.CartoesPrivativos:
          return MioResources.Vendas_com_cartao;
        case TipoConfiguracaoSerie.EstornoTicket:
          return MioResources.EstornoTicket;
        case TipoConfiguracaoSerie.Vale:
          return MioResources.Vale;
        case TipoConfiguracaoSerie.EstornoVale:
          return MioResources.EstornoVale;
        case TipoConfiguracaoSerie.VendaDinheiro:
          return MioResources.VendaDinheiro;
        case TipoConfiguracaoSerie.EstornoVendaDinheiro:
          return MioResources.EstornoVendaDinheiro;
        case TipoConfiguracaoSerie.AutoConsumo:
          return MioResources.AutoConsumo;
        case TipoConfiguracaoSerie.EstornoAutoConsumo:
          return MioResources.EstornoAutoConsumo;
        case TipoConfiguracaoSerie.ProcessamentoAutomatico:
          return MioResources.ProcessamentoAutomatico;
        case TipoConfiguracaoSerie.ProcessamentoAutomaticoNotaCredito:
          return MioResources.ProcessamentoAutomatico + " " + MioResources.NotaCredito;
        case TipoConfiguracaoSerie.PreparacaoDeNotaCredito:
          return MioResources.Preparacao_de_nota_de_credito;
        case TipoConfiguracaoSerie.PreparacaoDeFaturacao:
          return MioResources.Preparacao_de_faturacao;
        case TipoConfiguracaoSerie.FaturaManual:
          return MioResources.Fatura_manual;
        case TipoConfiguracaoSerie.Factura:
          return MioResources.Factura;
        case TipoConfiguracaoSerie.Restituicao:
          return MioResources.Restituicao;
        case TipoConfiguracaoSerie.GeracaoPassesGestor:
          return MioResources.GeracaoPassesGestor;
        case TipoConfiguracaoSerie.DocumentoInternoSocial:
          return MioResources.DocumentoInterno;
        case TipoConfiguracaoSerie.TalaoDespesa:
          return MioResources.TalaoDespesa;
        case TipoConfiguracaoSerie.SerieParaDevolucaoCaucao:
          return MioResources.SerieParaEstornoCaucao;
        case TipoConfiguracaoSerie.DocumentoInternoSocialEstorno:
          return MioResources.DocumentoInternoEstorno;
        case TipoConfiguracaoSerie.RequisicaoAFornecedor:
          return MioResources.RequisicaoAFornecedor;
        case TipoConfiguracaoSerie.StockInicial:
          return MioResources.StockInicial;
        case TipoConfiguracaoSerie.DevolucaoAFornecedor:
          return MioResources.DevolucaoAFornecedor;
        case TipoConfiguracaoSerie.RegularizacaoSaida:
          return MioResources.RegularizacaoSaida;
        case TipoConfiguracaoSerie.RegularizacaoEntrada:
          return MioResources.RegularizacaoEntrada;
        default:
          return MioResources.TipoDeDocumentoSemTraducao;
      }
    }

    /// <summary>
    /// Direct debit members join two resources with " - ", so DebitoDiretoMensal gives the
    /// DebitoDireto text, a dash, then the Mensal text; MBWay and Cashlogy are literals, and
    /// members with no case give an empty string.
    /// </summary>
    public static string GetModoPagamento(ModoPagamentoTipos tipo)
    {
      switch (tipo)
      {
        case ModoPagamentoTipos.Dinheiro:
          return MioResources.Numerario;
        case ModoPagamentoTipos.Cheque:
          return MioResources.Cheque;
        case ModoPagamentoTipos.Outro:
          return MioResources.Outro;
        case ModoPagamentoTipos.DebitoDiretoMensal:
          return MioResources.DebitoDireto + " - " + MioResources.Mensal;
        case ModoPagamentoTipos.DebitoDiretoTrimestral:
          return MioResources.DebitoDireto + " - " + MioResources.Trimestral;
        case ModoPagamentoTipos.MB:
          return MioResources.Multibanco;
        case ModoPagamentoTipos.TransferenciaBancaria:
          return MioResources.TransferenciaBancaria;
        case ModoPagamentoTipos.CartaoCredito:
          return MioResources.TPA;
        case ModoPagamentoTipos.Ticket:
          return MioResources.Ticket;
        case ModoPagamentoTipos.Voucher:
          return MioResources.Voucher;
        case ModoPagamentoTipos.Numerario:
          return MioResources.Senha;
        case ModoPagamentoTipos.MBWay:
          return "MBWay";
        case ModoPagamentoTipos.Cashlogy:
          return "Cashlogy";
        default:
          return "";
      }
    }
    /// <summary>
    /// RefeicoesNaoConsumidas returns a fixed Portuguese literal instead of a resource; members
    /// with no case fall back to their identifier.
    /// </summary>
    public static string GetOperadorAlertaTipos(OperadorAlertaTipos tipo)
    {
      switch (tipo)
      {
        case OperadorAlertaTipos.StockMinimo:
          return MioResources.StockMinimo;
        case OperadorAlertaTipos.Documentos_Pendentes:
          return MioResources.DocumentosPendentes;
        case OperadorAlertaTipos.RefeicoesNaoConsumidas:
          return "Refeições não consumidas.";
        default:
          return tipo.ToString();
      }
    }
    #endregion


    /// <summary>
    /// Like GetList, but the text of each entry comes from the converter applied to the typed
    /// value, not from the identifier; a T that is not an enum makes Enum.GetValues throw
    /// ArgumentException.
    /// </summary>
    public static List<IEnumItem> GetValues<T>(Func<T, string> converter)
    {
      var enumValues = Enum.GetValues(typeof(T));

      var newList = new List<IEnumItem>();
      for (int i = 0; i < enumValues.Length; i++)
      {
        var y = enumValues.GetValue(i);
        // Aliases share one value, so the converter would give them the same text; keeping only
        // the first of each adjacent run avoids two equal entries.
        if (i > 0 && enumValues.GetValue(i - 1).Equals(y)) continue;
        // (int)y unboxes the boxed enum value, which works only for enums whose underlying type is
        // int; any other underlying type throws InvalidCastException here.
        var ei = new EnumItem(converter((T)y), (int)y);
        // Enum.GetValues orders values by unsigned magnitude, so a negative value comes after all
        // the others; for members valued 0, 1 and -1000 the loop adds 0 and 1, then inserts -1000
        // at index 0, giving -1000, 0, 1.
        if ((int)y == -1000)
          newList.Insert(0, ei);
        else
          newList.Add(ei);
      }
      return newList;
    }

    /// <summary>
    /// The first declared name of an enum value (its aliases are declared after it).
    /// </summary>
    private static string PrimeiroNome(object value)
    {
      // GetType on the boxed value gives the enum type, whose public static fields are exactly its
      // members; First cannot fail here because the value always comes from Enum.GetValues of that
      // same type.
      return value.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).First(f => f.GetValue(null).Equals(value)).Name;
    }

    public static List<object> GetList(Type enumtype)
    {
      // Throws ArgumentException if enumtype is not an enum; an enum with no members yields an
      // empty list.
      var enumValues = Enum.GetValues(enumtype);

      var newList = new List<object>();
      for (int i = 0; i < enumValues.Length; i++)
      {
        var value = enumValues.GetValue(i);
        // Two names for one value (an enum's aliases, adjacent in GetValues' order) are one entry,
        // named by the first declared (the aliases follow the name they stand for).
        if (i > 0 && enumValues.GetValue(i - 1).Equals(value)) continue;
        // The text is the first declared identifier run through FormatEnumItem; the (int) unboxing
        // requires an int-backed enum, as in GetValues.
        var ei = new EnumItem(FormatEnumItem(PrimeiroNome(value)), (int)value);
        // Puts a -1000 value first, since Enum.GetValues lists it after every non-negative value;
        // the other entries keep value order.
        if ((int)value == -1000)
          newList.Insert(0, ei);
        else
          newList.Add(ei);
      }

      return newList;
    }

    /// <summary>
    /// Same loop as GetList, with the type given as a generic argument and the result typed as
    /// List&lt;IEnumItem&gt;; a change to one loop has to be made in the other so lists built both
    /// ways keep the same entries.
    /// </summary>
    public static List<IEnumItem> GetEnumList<T>()
    {
      var enumValues = Enum.GetValues(typeof(T));

      var newList = new List<IEnumItem>();
      for (int i = 0; i < enumValues.Length; i++)
      {
        var value = enumValues.GetValue(i);
        // Two names for one value (an enum's aliases, adjacent in GetValues' order) are one entry,
        // named by the first declared (the aliases follow the name they stand for).
        if (i > 0 && enumValues.GetValue(i - 1).Equals(value)) continue;
        var ei = new EnumItem(FormatEnumItem(PrimeiroNome(value)), (int)value);
        if ((int)value == -1000)
          newList.Insert(0, ei);
        else
          newList.Add(ei);
      }
      return newList;
    }

    /// <summary>
    /// Splits on underscores, capitalises the first letter of each part and joins the parts with
    /// single spaces: "a_b" gives "A B", "abc" gives "Abc", and an empty string gives an empty
    /// result.
    /// </summary>
    public static string FormatEnumItem(string enumItemStr)
    {
      string r = "";

      // A doubled, leading or trailing underscore leaves an empty part, which still gets a
      // separator, so "a__b" becomes "A  B" with two spaces and "_a" becomes " A".
      string[] lst = enumItemStr.Split(new char[] { '_' });
      for (int i = 0; i < lst.Length; i++)
      {
        // Guards the Substring calls, which would throw on an empty part; ToUpper follows the
        // current culture and the rest of each part is left unchanged.
        if (lst[i].Length > 0)
          lst[i] = lst[i].Substring(0, 1).ToUpper() + lst[i].Substring(1);

        // The separator goes before every part except the first, so no leading or trailing space
        // is added unless an empty part produces one.
        if (i > 0) r += " ";
        r += lst[i];
      }

      return r;
    }

    /// <summary>
    /// Overload picked by the ContasDinamicasPor argument type; each listed member maps to its
    /// resource text, and a member with no case returns an empty string.
    /// </summary>
    public static string Format(ContasDinamicasPor f)
    {
      switch (f)
      {
        case ContasDinamicasPor.Posto:
          return MioResources.Posto;
        case ContasDinamicasPor.Estabelecimento:
          return MioResources.Estabelecimento;
        case ContasDinamicasPor.ClassesUtilizador:
          return MioResources.ClassesUtilizador;
        default:
          return "";
      }
    }
  }
}
