/*
 * Exposes point-of-sale settings as typed, read-only properties, each computed from a ConfigParam
 * entry at the moment it is read. Most return the raw bool, int, decimal, string, time or list
 * value. The rest clamp or default numeric values, cast stored ints to enums, turn stored ids into
 * business objects through GetByID or Select, or combine a setting with application-wide flags.
 * Nothing is cached per instance, so a new Params reads the same current values as an old one. The
 * one shared state is the static printer device id, which is kept across instances once it has
 * been resolved.
 */
namespace QuabeLor.SIGE.POS
{
    using QuabeLor.BusinessLayer;
    using QuabeLor.BusinessLayer.Config;
    using QuabeLor.Print.Status;
    using QuabeLor.Sige3.Business;
    using QuabeLor.SIGE;
    using QuabeLor.Types;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Threading;

    public class Params
    {
        /// <summary>
        /// Holds the resolved printer device id for every Params instance. PrinterDefaultName fills
        /// it, and once it holds a non-empty value that lookup is no longer repeated.
        /// </summary>
        private static string _PrinterDefaultName;

        public bool VDUsaClienteFinal => ConfigParam.VDUsaClienteFinal.AsBool;

        public bool DesativaVendasPorCartao => ConfigParam.DesativaVendasPorCartao.AsBool;

        public decimal LimiteAutoconsumo => ConfigParam.LimiteAutoconsumo.AsDecimal;

        /// <summary>
        /// Turns the configured page id into a page object on every read, so a caller that needs it
        /// several times should keep the result rather than read the property again.
        /// </summary>
        public QuabeLor.Business.SIGE3.POS.Paginas.POSPagina PaginaProdutosAdicionais => QuabeLor.Business.SIGE3.POS.Paginas.POSPagina.GetByID(ConfigParam.PaginaProdutosAdicionais.AsLong);

        /// <summary>
        /// Column count for the product button grid, kept between 2 and 10. An unset value of 0
        /// becomes 7; for example, 1 becomes 2 and 15 becomes 10.
        /// </summary>
        public int BotoesPorPaginaX
        {
            get
            {
                int colunas = ConfigParam.POSBotoesPorPaginaX.AsInt;
                // The zero check has to run before the lower bound. Otherwise an unset 0 would be
                // raised to 2 instead of taking the default of 7.
                if (colunas == 0)
                {
                    colunas = 7;
                }
                if (colunas < 2)
                {
                    colunas = 2;
                }
                if (colunas > 10)
                {
                    colunas = 10;
                }
                return colunas;
            }
        }

        /// <summary>
        /// Row count, with the same rule as the columns but a default of 6. For example, 0 gives 6,
        /// -3 gives 2 and 12 gives 10.
        /// </summary>
        public int BotoesPorPaginaY
        {
            get
            {
                int linhas = ConfigParam.POSBotoesPorPaginaY.AsInt;
                if (linhas == 0)
                {
                    linhas = 6;
                }
                if (linhas < 2)
                {
                    linhas = 2;
                }
                if (linhas > 10)
                {
                    linhas = 10;
                }
                return linhas;
            }
        }

        public bool BotaoVD => ConfigParam.POSBotaoVD.AsBool;

        /// <summary>
        /// Only 0 falls back to 30. Any other value, including a negative one, is returned as
        /// stored, and the entry may be read twice.
        /// </summary>
        public int TimeoutTPA => ((ConfigParam.TimeoutTPA.AsInt != 0) ? ConfigParam.TimeoutTPA.AsInt : 30);

        public bool SenhaImprimeArmazem => ConfigParam.SenhaImprimeArmazem.AsBool;

        public string BarCodeStart => ConfigParam.BarCodeStart.AsString;

        public string BarCodeEnd => ConfigParam.BarCodeEnd.AsString;

        public bool CodigoDeBarrasEntregaTotal => ConfigParam.CodigoDeBarrasEntregaTotal.AsBool;

        /// <summary>
        /// The stored int is cast straight to the enum with no range check, so a number the enum
        /// does not define comes through unchanged.
        /// </summary>
        public QuabeLor.Types.Enums.FuncionamentoCodigoBarras FuncionamentoCodigoBarras => (QuabeLor.Types.Enums.FuncionamentoCodigoBarras) ConfigParam.FuncionamentoCodigoBarras.AsInt;

        /// <summary>
        /// Resolves the stored account id against Sige3AppBase.Database each time the property is
        /// read.
        /// </summary>
        public QuabeLor.Business.Planos.Plano ContaCarregamentoTubos => QuabeLor.Business.Planos.Plano.GetByID(Sige3AppBase.Database, ConfigParam.ContaCarregamentoTubos.AsLong);

        public bool PermitirVendaTransferencia => ConfigParam.PermitirVendaTransferencia.AsBool;

        /// <summary>
        /// Values below 5 are replaced by 10. So 0 or 4 give 10, while 5 gives 5.
        /// </summary>
        public int Timeout
        {
            get
            {
                int asInt = ConfigParam.POSTimeOut.AsInt;
                if (asInt < 5)
                {
                    return 10;
                }
                return asInt;
            }
        }

        /// <summary>
        /// Only an unset 0 takes the default of 60; negative values are returned unchanged.
        /// </summary>
        public int GridTotalsWidth
        {
            get
            {
                int asInt = ConfigParam.POSGridTotalsWidth.AsInt;
                if (asInt == 0)
                {
                    asInt = 60;
                }
                return asInt;
            }
        }

        /// <summary>
        /// The id list comes straight from the configuration entry, with no filtering or defaulting
        /// here.
        /// </summary>
        public List<long> POSEscondeEntidades => ConfigParam.POSEscondeEntidades.AsLong;

        /// <summary>
        /// Uses Select rather than GetByID to resolve the stored id, again against
        /// Sige3AppBase.Database.
        /// </summary>
        public QuabeLor.Business.ControloAcessos.AcessoPonto RegistaAssiduidadePonto => QuabeLor.Business.ControloAcessos.AcessoPonto.Select(Sige3AppBase.Database, ConfigParam.RegistaAssiduidadePonto.AsLong);

        public decimal FechoCaixaValorBaseLevantamento => ConfigParam.FechoCaixaValorBaseLevantamento.AsDecimal;

        public bool FechoCaixaIdentificar => ConfigParam.FechoCaixaIdentifica.AsBool;

        public bool FechoCaixaResumoModoPagamento => ConfigParam.FechoCaixaResumoModoPagamento.AsBool;

        public bool FechoCaixaTotalTipoDocumento => ConfigParam.FechoCaixaTotalTipoDocumento.AsBool;

        public bool FechoDeCaixaInformacaoVendas => ConfigParam.FechoDeCaixaInformacaoVendas.AsBool;

        public bool FechoDeCaixaInformacaoProduto => ConfigParam.FechoDeCaixaInformacaoProduto.AsBool;

        public bool FechoDeCaixaInformacaoConsumos => ConfigParam.FechoDeCaixaInformacaoConsumos.AsBool;

        public bool FechoDeCaixaInformacaoIVA => ConfigParam.FechoDeCaixaInformacaoIVA.AsBool;

        public bool FechoDeCaixaInformacaoVendaCartao => ConfigParam.FechoDeCaixaInformacaoVendaCartao.AsBool;

        public List<int> FechoDeCaixaInformacaoTipoDocumento => ConfigParam.FechoDeCaixaInformacaoTipoDocumento.AsInt;

        public bool FechoCaixaFundoCaixa => ConfigParam.FechoCaixaFundoCaixa.AsBool;

        /// <summary>
        /// Reads HideRefeicoes through the application-wide MioApplication params, not through this
        /// instance. The page is hidden whenever that flag is set. Otherwise it is shown unless
        /// UsaCentroCustoPOS is on and the given centro is in EscondePaginaRefeicoesNoCentroCusto.
        /// For example, if the list holds 4 and cost-center mode is on, centro 4 hides the page and
        /// centro 5 shows it; with that mode off, both show it.
        /// </summary>
        public bool MostarRefeicoes(long centroCusto)
        {
            return (!QuabeLor.Business.MioApplication.SIGE.POS.Params.HideRefeicoes && (!QuabeLor.Business.MioApplication.Params.EscondePaginaRefeicoesNoCentroCusto.Exists(p => p == centroCusto) || !QuabeLor.Business.MioApplication.Params.UsaCentroCustoPOS));
        }

        /// <summary>
        /// Turns the stored account id into a Plano on each read.
        /// </summary>
        public QuabeLor.Business.Planos.Plano FechoCaixaConta => QuabeLor.Business.Planos.Plano.GetByID(Sige3AppBase.Database, ConfigParam.FechoCaixaConta.AsLong);

        public bool PermiteAlterarNIFQuiosque => ConfigParam.RegistaAssiduidade.AsBool;

        public bool RegistaAssiduidade => ConfigParam.RegistaAssiduidade.AsBool;

        public bool DescontaStockComsumo => ConfigParam.DescontaStockComsumo.AsBool;

        public bool PermiteCorrecaoParcialVenda => ConfigParam.PermiteCorrecaoParcialVenda.AsBool;

        public bool AlterarPrecoProduto => ConfigParam.AlterarPrecoProduto.AsBool;

        public bool PedirAlteracaoNIF => ConfigParam.PedirAlteracaoNIF.AsBool;

        public bool VendeComSaldoNegativo => ConfigParam.VendeComSaldoNegativo.AsBool;

        public bool VerificaSaldoFimCompra => ConfigParam.VerificaSaldoFimCompra.AsBool;

        public bool BotaoBackColor => ConfigParam.POSBotaoBackColor.AsBool;

        public bool DataLocal => ConfigParam.POSDataLocal.AsBool;

        public bool DivideRefeitoriosLimiteMulta => ConfigParam.DivideRefeitoriosLimiteMulta.AsBool;

        public int ExtornarDias => ConfigParam.POSExtornarDias.AsInt;

        public bool ExtornarSoDoPosto => ConfigParam.POSExtornarSoDoPosto.AsBool;

        public bool HideRefeicoes => ConfigParam.POSHideRefeicoes.AsBool;

        public bool BusShow => ConfigParam.POSBusShow.AsBool;

        public bool POSParqueShow => ConfigParam.POSParqueShow.AsBool;

        /// <summary>
        /// Same unchecked int-to-enum cast as FuncionamentoCodigoBarras, so an undefined number
        /// yields an undefined Modos value.
        /// </summary>
        public Modos ModoInicial => (Modos)ConfigParam.POSModoInicial.AsInt;

        /// <summary>
        /// Does not read any configuration entry; the initial page comes from POSPagina.GetInicial.
        /// </summary>
        public QuabeLor.Business.SIGE3.POS.Paginas.POSPagina PaginaInicial => QuabeLor.Business.SIGE3.POS.Paginas.POSPagina.GetInicial();

        public bool RestricaoConsumoVending => ConfigParam.RestricaoConsumoVending.AsBool;

        public bool RestricaoConsumoCopiers => ConfigParam.RestricaoConsumoCopiers.AsBool;

        public bool ModoRefeitorio => ConfigParam.POSModoRefeitorio.AsBool;

        public bool Multioperacoes => ConfigParam.POSMultioperacoes.AsBool;

        public bool PrintTicket => ConfigParam.POSPrintTicket.AsBool;

        public bool PerguntaImpressao => ConfigParam.PerguntaImpressao.AsBool;

        /// <summary>
        /// Returns the shared cached device id when one is set. Otherwise it maps the configured
        /// printer name through StatusPrinter.GetPrinterDeviceID and stores and returns the result.
        /// An empty configured name returns an empty string and caches nothing, so a later read
        /// checks the configuration again.
        /// </summary>
        public string PrinterDefaultName
        {
            get
            {
                if (!string.IsNullOrEmpty(_PrinterDefaultName))
                {
                    return _PrinterDefaultName;
                }
                string asString = ConfigParam.PrinterDefaultName.AsString;
                if (!string.IsNullOrEmpty(asString))
                {
                    _PrinterDefaultName = StatusPrinter.GetPrinterDeviceID(asString);
                    return _PrinterDefaultName;
                }
                return "";
            }
        }

        public bool PrintTicketA4 => ConfigParam.PrintTicketA4.AsBool;

        public bool PrintTicketTalao => ConfigParam.PrintTicketTalao.AsBool;

        public bool ShowSaldo => ConfigParam.POSShowSaldo.AsBool;

        public bool HideEscalao => ConfigParam.POSHideEscalao.AsBool;

        public string TextRolling => ConfigParam.POSTextRolling.AsString;

        public bool VerificaAcesso => ConfigParam.POSVendaControloAcesso.AsBool;

        public bool HideEmenta => ConfigParam.POSHideEmenta.AsBool;

        /// <summary>
        /// Start and end times of the kiosk window are read as time values through AsTime; no
        /// ordering between them is enforced here.
        /// </summary>
        public DateTime KIOSKVDHoraInicio => ConfigParam.KIOSKVDHoraInicio.AsTime;

        public DateTime KIOSKVDHoraFim => ConfigParam.KIOSKVDHoraFim.AsTime;

        public bool KIOSKVD => ConfigParam.KIOSKVD.AsBool;

        public bool VendaAlunosParaFaturacao => ConfigParam.VendaAlunosParaFaturacao.AsBool;

        public bool TicketLarguraReduzida => ConfigParam.TicketLarguraReduzida.AsBool;

        public bool CanReimprimir => ConfigParam.POSCanPrint.AsBool;

        public bool RefeicoesComponentes => ConfigParam.RefeicoesComponentes.AsBool;

        public int POSFormHeight => ConfigParam.POSFormHeight.AsInt;

        public int POSFormWidth => ConfigParam.POSFormWidth.AsInt;

        public int POSStartUPPositionX => ConfigParam.POSStartUPPositionX.AsInt;

        public bool QuioqueComPIN => ConfigParam.QuiosqueComPIN.AsBool;

        /// <summary>
        /// Resolved by stored id against Sige3AppBase.Database on every read.
        /// </summary>
        public QuabeLor.Business.Planos.Plano PlanoCaixaTPAKiosk => QuabeLor.Business.Planos.Plano.GetByID(Sige3AppBase.Database, ConfigParam.PlanoCaixaTPAKiosk.AsLong);

        public int POSStartUPPositionY => ConfigParam.POSStartUPPositionY.AsInt;

        public bool MostraSaldoDisplay => ConfigParam.POSMostraSaldoDisplay.AsBool;

        public bool RefeicoesChoosePeriodo => ConfigParam.POSRefeicoesChoosePeriodo.AsBool;

        public bool RefeicoesChooseRefeitorio => ConfigParam.POSRefeicoesChooseRefeitorio.AsBool;

        /// <summary>
        /// An unset 0 becomes 3 digits; any other value, including a negative one, passes through.
        /// </summary>
        public int CarregamentoDigitos
        {
            get
            {
                int asInt = ConfigParam.POSCarregamentoDigitos.AsInt;
                if (asInt == 0)
                {
                    asInt = 3;
                }
                return asInt;
            }
        }

        /// <summary>
        /// An unset 0 becomes a size of 30; other values are returned as stored.
        /// </summary>
        public int CarregamentoFontSize
        {
            get
            {
                int asInt = ConfigParam.POSCarregamentoFont.AsInt;
                if (asInt == 0)
                {
                    asInt = 30;
                }
                return asInt;
            }
        }

        public bool POSVendaParqueExclusivo => ConfigParam.POSVendaParqueExclusivo.AsBool;

        /// <summary>
        /// The application instance flag DisabelRefeicoesDocInterno overrides everything and forces
        /// false. Otherwise the result is true when the setting is on or the SIGA integration is
        /// active.
        /// </summary>
        public bool RefeicoesDocumentoInterno
        {
            get
            {
                if (Sige3AppBase.Instance.DisabelRefeicoesDocInterno)
                {
                    return false;
                }
                return (ConfigParam.RefeicoesDocumentoInterno.AsBool || QuabeLor.Business.MioApplication.SIGE.Params.Integracoes.IntegracaoSIGAActiva);
            }
        }

        public bool Total0DocumentoInterno => ConfigParam.Total0DocumentoInterno.AsBool;

        /// <summary>
        /// True when any of three sources holds: the setting itself, an active SIGA integration, or
        /// a configured EntidadeRefeicoes. Turning the setting off on its own does not make the
        /// result false.
        /// </summary>
        public bool POSVendaRefeicoesExclusivo => (ConfigParam.POSVendaRefeicoesExclusivo.AsBool || QuabeLor.Business.MioApplication.SIGE.Params.Integracoes.IntegracaoSIGAActiva || (QuabeLor.Business.MioApplication.SIGE.Sistema.Params.EntidadeRefeicoes != null));

        public bool POSVendaPassesExclusivo => ConfigParam.POSVendaPassesExclusivo.AsBool;

        /// <summary>
        /// The stored flag is negated here. The result is true only when refeição sales are
        /// exclusive and POSImprimeVendaRefeicoesExclusivo is off. For example, exclusive with the
        /// flag off gives true, exclusive with the flag on gives false, and non-exclusive always
        /// gives false.
        /// </summary>
        public bool POSImprimeVendaRefeicoesExclusivo => (this.POSVendaRefeicoesExclusivo && !ConfigParam.POSImprimeVendaRefeicoesExclusivo.AsBool);

        public bool SenhaMostraEscalao => ConfigParam.SenhaMostraEscalao.AsBool;

        public bool SenhaMostraClasse => ConfigParam.SenhaMostraClasse.AsBool;

        public bool SenhaMostraPrato => ConfigParam.SenhaMostraPrato.AsBool;

        public bool SenhaMostraPeriodo => ConfigParam.SenhaMostraPeriodo.AsBool;

        public bool SenhaMostraTurno => ConfigParam.SenhaMostraTurno.AsBool;

        public bool SenhaMostraRefeitorio => ConfigParam.SenhaMostraRefeitorio.AsBool;

        public bool SenhaImprimeCodigoBarras => ConfigParam.SenhaImprimeCodigoBarras.AsBool;

        public bool SenhaImprime => ConfigParam.SenhaImprime.AsBool;

        public List<int> TiposContasInvalidas => ConfigParam.TiposContasInvalidas.AsInt;

        /// <summary>
        /// Unchecked cast from the stored int, as with the other enum-typed settings.
        /// </summary>
        public QuabeLor.Types.Enums.ImprimePreVendaTipos ImprimePreVenda => (QuabeLor.Types.Enums.ImprimePreVendaTipos) ConfigParam.ImprimePreVenda.AsInt;

        public bool PermiteAnularEncomendasKiosk => ConfigParam.PermiteAnularEncomendasKiosk.AsBool;

        public bool PermiteEntregarEncomendasKiosk => ConfigParam.PermiteEntregarEncomendasKiosk.AsBool;

        public bool PermiteTransferirReembolso => ConfigParam.PermiteTransferirReembolso.AsBool;

        /// <summary>
        /// An unset 0 becomes 10; other values pass through unchanged.
        /// </summary>
        public int ReImpressaoQuisqueDocumentos
        {
            get
            {
                int asInt = ConfigParam.ReImpressaoQuisqueDocumentos.AsInt;
                if (asInt == 0)
                {
                    asInt = 10;
                }
                return asInt;
            }
        }

        public bool SenhaMostraValidadeProduto => ConfigParam.SenhaMostraValidadeProduto.AsBool;

        public bool SenhaEntregaForaValidade => ConfigParam.SenhaEntregaForaValidade.AsBool;

        public int SenhaValidadeDias => ConfigParam.SenhaValidadeDias.AsInt;

        /// <summary>
        /// Values of 5 or less, including an unset 0, fall back to 9. So 5 gives 9 and 6 gives 6.
        /// </summary>
        public int TamanhoFonte => (((ConfigParam.POSTamanhoFonte.AsInt <= 5)) ? 9 : ConfigParam.POSTamanhoFonte.AsInt);

        /// <summary>
        /// Same rule as TamanhoFonte, applied to the refeições font entry.
        /// </summary>
        public int TamanhoFonteRefeicoes => (((ConfigParam.POSTamanhoFonteRefeicoes.AsInt <= 5)) ? 9 : ConfigParam.POSTamanhoFonteRefeicoes.AsInt);

        /// <summary>
        /// A null or empty setting yields a fixed default folder on drive C.
        /// </summary>
        public string TPALogFolder => (String.IsNullOrEmpty(ConfigParam.TPALogFolder.AsString) ? "c:\\SmartPayLog" : ConfigParam.TPALogFolder.AsString);

        public DateTime HoraAberturaDoTPA => ConfigParam.TPAHoraAbertura.AsTime;

        public DateTime HoraFechoDoTPA => ConfigParam.TPAHoraFecho.AsTime;

        public bool KioskModoSimplificado => ConfigParam.KioskModoSimplificado.AsBool;

        /// <summary>
        /// Looks up the product by stored id on each read, without passing a database as the Plano
        /// lookups do.
        /// </summary>
        public QuabeLor.Business.Produtos.Produto ProdutoAcertoSenhas => QuabeLor.Business.Produtos.Produto.GetByID(ConfigParam.ProdutoAcertoSenhas.AsLong);

        public bool PermiteAssocaiarCartaoRF => ConfigParam.PermiteAssocaiarCartaoRF.AsBool;

        public bool UsaSistemaBonificacaoes => ConfigParam.UsaSistemaBonificacaoes.AsBool;

        /// <summary>
        /// At least one copy is always returned: 0 or a negative value becomes 1, and 3 stays 3.
        /// </summary>
        public int CopiasFechoCaixa => ((ConfigParam.CopiasFechoCaixa.AsInt <= 1) ? 1 : ConfigParam.CopiasFechoCaixa.AsInt);

        public bool VendaDirectaDocumentoInterno => ConfigParam.VendaDirectaDocumentoInterno.AsBool;

        public int SistemaBonificacaoesValidade => ConfigParam.SistemaBonificacaoesValidade.AsInt;

        /// <summary>
        /// Unchecked cast of the stored int to TipoRefeicoes.
        /// </summary>
        public QuabeLor.Business.Menus.TipoRefeicoes TipoDeRefeicoes => (QuabeLor.Business.Menus.TipoRefeicoes) ConfigParam.TipoDeRefeicoes.AsInt;

        public decimal CarregamentoMinimoTPA => ConfigParam.CarregamentoMinimoTPA.AsDecimal;

        public decimal MaxValorDevolucao => ConfigParam.MaxValorDevolucao.AsDecimal;

        public bool MenuDescreveDoc => ConfigParam.MenuDescreveDoc.AsBool;

        public bool CartaoTrocaSessao => ConfigParam.CartaoTrocaSessao.AsBool;

        public bool ActivaValidacaoPinPOS => ConfigParam.ActivaValidacaoPinPOS.AsBool;

        public bool QuiosqueDaTroco => ConfigParam.QuiosqueDaTroco.AsBool;

        public bool IncrementaVariosDescontos => ConfigParam.IncrementaVariosDescontos.AsBool;

        public bool SenhaMostraUnidade => ConfigParam.SenhaMostraUnidade.AsBool;

        public bool FuncionamentoOffline => ConfigParam.FuncionamentoOffline.AsBool;

        public bool SenhaRefeicaoSemEscolha => ConfigParam.SenhaRefeicaoSemEscolha.AsBool;

        public bool DocumentoInternoPagamento => ConfigParam.DocumentoInternoPagamento.AsBool;

        public bool PedirObservacoes => ConfigParam.PedirObservacoes.AsBool;

        public bool VDUtilizadorPedeDados => ConfigParam.VDUtilizadorPedeDados.AsBool;

        public bool FechocaixaMultiEntidade => ConfigParam.FechocaixaMultiEntidade.AsBool;

        public bool FechocaixaMultiResumo => ConfigParam.FechocaixaMultiResumo.AsBool;

        public int ValidadeDeCartoesRegistadoNoQuiosque => ConfigParam.ValidadeDeCartoesRegistadoNoQuiosque.AsInt;

        /// <summary>
        /// The price table is resolved by stored id on every read.
        /// </summary>
        public QuabeLor.Business.Produtos.TabelaPreco TabelaPreco => QuabeLor.Business.Produtos.TabelaPreco.GetByID(ConfigParam.POSTabelaPreco.AsLong);

        /// <summary>
        /// Values below 2, including an unset 0, become 2; larger values pass through.
        /// </summary>
        public int NDigitosCusto
        {
            get
            {
                int asInt = ConfigParam.NDigitosCusto.AsInt;
                if (asInt < 2)
                {
                    return 2;
                }
                return asInt;
            }
        }

        public string UrlCarregamentoAPI => ConfigParam.UrlCarregamentoAPI.AsString;

        public bool FechoCaixaAutomatico => ConfigParam.FechoCaixaAutomatico.AsBool;

        public bool FechoCaixaDescricaoValores => ConfigParam.FechoCaixaDescricaoValores.AsBool;

        /// <summary>
        /// Reads through AsDefaultAsTrueBool instead of AsBool, so its result for an unset entry is
        /// whatever that accessor gives, which may differ from the other flags.
        /// </summary>
        public bool VendaADinheiroPosto => ConfigParam.VendaADinheiroPosto.AsDefaultAsTrueBool;

        public bool MostraDetalhesUtilizador => ConfigParam.MostraDetalhesUtilizador.AsBool;

        public bool LsitagemVendasApenasPosto => ConfigParam.LsitagemVendasApenasPosto.AsBool;
    }
}
