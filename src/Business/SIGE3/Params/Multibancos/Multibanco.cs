/*
 * Presents payment-reference and MB WAY settings as read-only properties over the shared
 * ConfigParam store, converting each raw value on every read. Flags, transfer-file folder paths,
 * amount limits and identifiers are returned as stored. Series, bank account and enum settings are
 * resolved from stored IDs or integers at read time. A few getters alter the raw value: the
 * transaction timeout is scaled and defaulted, the merchant IP falls back to a fixed value when
 * empty, and the web top-up menu flag is inverted.
 */
using QuabeLor.Business.Multibanco.Enums;

namespace QuabeLor.Business.SIGE3.Params.Multibancos
{
    public class Multibanco
    {
        /// <summary>
        /// Every property below reads the store when accessed. Holding a Multibanco instance does
        /// not freeze any value.
        /// </summary>
        public bool UsaCheckReferencia
        {
            get { return BusinessLayer.Config.ConfigParam.UsaCheckReferencia.AsBool; }
        }

        public bool AutorizacaoDeCredito
        {
            get { return BusinessLayer.Config.ConfigParam.AutorizacaoDeCredito.AsBool; }
        }

        public bool UsaSistemaMultibanco
        {
            get { return BusinessLayer.Config.ConfigParam.UsaSistemaMultibanco.AsBool; }
        }

        public bool UsaSistemaManual
        {
            get { return BusinessLayer.Config.ConfigParam.UsaSistemaManual.AsBool; }
        }

        public bool MBGeraReferenciaFactura
        {
            get { return BusinessLayer.Config.ConfigParam.MBGeraReferenciaFactura.AsBool; }
        }

        public bool MBGeraReferenciaFacturaSemSaldo
        {
            get { return BusinessLayer.Config.ConfigParam.MBGeraReferenciaFacturaSemSaldo.AsBool; }
        }

        public bool MBLiquidarSaldoReferencia
        {
            get { return BusinessLayer.Config.ConfigParam.MBLiquidarSaldoReferencia.AsBool; }
        }

        public bool MBReciboAdiantamentoFaturaPaga
        {
            get { return BusinessLayer.Config.ConfigParam.MBReciboAdiantamentoFaturaPaga.AsBool; }
        }

        public string CaminhoCopiasFicheirosTransferencia
        {
            get { return BusinessLayer.Config.ConfigParam.CaminhoCopiasFicheirosTransferencia.AsString; }
        }

        public string CaminhoTransferenciasEnvio
        {
            get { return BusinessLayer.Config.ConfigParam.CaminhoTransferenciasEnvio.AsString; }
        }

        public string CaminhoTransferenciasRecepcaoMovimentos
        {
            // Reads the CaminhoTransferenciasRecepcao key, while the property name adds
            // Movimentos. Search by the key name when tracing where this path is set.
            get { return BusinessLayer.Config.ConfigParam.CaminhoTransferenciasRecepcao.AsString; }
        }

        public string CaminhoTransferenciasRecepcaoErros
        {
            get { return BusinessLayer.Config.ConfigParam.CaminhoTransferenciasRecepcaoErros.AsString; }
        }

        public string CaminhoTransferenciasRecepcaoRejeicao
        {
            get { return BusinessLayer.Config.ConfigParam.CaminhoTransferenciasRecepcaoRejeicao.AsString; }
        }

        public string CaminhoTransferenciasRecepcaoErrada
        {
            get { return BusinessLayer.Config.ConfigParam.CaminhoTransferenciasRecepcaoErrada.AsString; }
        }
        /// <summary>
        /// Valor máximo para recarregamentos por MB em euros.
        /// </summary>
        public int MontanteMaximo
        {
            // The limit is converted with AsInt, so only whole amounts can be configured through
            // this property.
            get { return BusinessLayer.Config.ConfigParam.MontanteMaximo.AsInt; }
        }
        /// <summary>
        /// Valor mínimo para recarregamentos por MB em euros.
        /// </summary>
        public int MontanteMinimo
        {
            get { return BusinessLayer.Config.ConfigParam.MontanteMinimo.AsInt; }
        }
        /// <summary>
        /// Código de identificação da instituição de origem - é um código numérico de 6 dígitos da Unibanco
        /// </summary>
        public int IdentificacaoInstituicaoOrigem
        {
            get { return BusinessLayer.Config.ConfigParam.IdentificacaoInstituicaoOrigem.AsInt; }
        }

        public int Entidade
        {
            get { return BusinessLayer.Config.ConfigParam.Entidade.AsInt; }
        }

        public Business.Documentos.Tipos.TipoDocumentoSerie SerieReciboMB
        {
            // GetByID2 resolves the stored series ID on each read. The three series settings here
            // follow the same pattern and differ only in the key.
            get { return Business.Documentos.Tipos.TipoDocumentoSerie.GetByID2(BusinessLayer.Config.ConfigParam.SerieReciboMB.AsLong); }
        }

        public Business.Documentos.Tipos.TipoDocumentoSerie SerieNotaCreditoMB
        {
            get { return Business.Documentos.Tipos.TipoDocumentoSerie.GetByID2(BusinessLayer.Config.ConfigParam.SerieNotaCreditoMB.AsLong); }
        }

        public Business.Documentos.Tipos.TipoDocumentoSerie SerieCarregamentoMB
        {
            get { return Business.Documentos.Tipos.TipoDocumentoSerie.GetByID2(BusinessLayer.Config.ConfigParam.SerieCarregamentoMB.AsLong); }
        }

        public Business.Planos.Plano Banco
        {
            // Resolves the stored account ID with Plano.Select against the application database
            // each time the property is read.
            get { return Business.Planos.Plano.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.BancoMB.AsLong); }
        }

        public ReferenciaTipos ReferenciaMBTipo
        {
            // Casting an int to an enum does not check that the value is defined. An unexpected
            // stored number therefore comes back as that raw ReferenciaTipos value rather than
            // failing.
            get { return (ReferenciaTipos)BusinessLayer.Config.ConfigParam.ReferenciaMBTipo.AsInt; }
        }

        public int FormatarReferenciaTipo
        {
            // Returned as a plain int with no enum cast or default applied.
            get { return BusinessLayer.Config.ConfigParam.FormatarReferenciaTipo.AsInt; }
        }

        public bool MultibancoVisivel
        {
            get { return BusinessLayer.Config.ConfigParam.MultibancoVisivel.AsBool; }
        }

        public int MBWayTestTimeout
        {
            // Returned exactly as stored, without the default and the multiplication applied to
            // MBWayTimeoutTransacao.
            get { return BusinessLayer.Config.ConfigParam.MBWayTestTimeout.AsInt; }
        }

        public int MBWayTimeoutTransacao
        {
            get
            {
                // A stored 0 yields 40000. Any other value is multiplied by 1000, for example 30
                // gives 30000, and a negative value stays negative.
                return BusinessLayer.Config.ConfigParam.MBWayTimeoutTransacao.AsInt == 0 ? 
                    40000 : BusinessLayer.Config.ConfigParam.MBWayTimeoutTransacao.AsInt * 1000;
            }
        }

        public string MBWayNumeroTeste
        {
            get { return BusinessLayer.Config.ConfigParam.MBWayNumeroTeste.AsString; }
        }

        public string MBWayCERTIFICATE_PATH
        {
            get { return BusinessLayer.Config.ConfigParam.MBWayCERTIFICATE_PATH.AsString; }
        }
        public string MBWayCERTIFICATE_PASS
        {
            get { return BusinessLayer.Config.ConfigParam.MBWayCERTIFICATE_PASS.AsString; }
        }
        public string MBWayMERCHANT_POSID_Canal03
        {
            get { return BusinessLayer.Config.ConfigParam.MBWayMERCHANT_POSID_Canal03.AsString; }
        }
        public string MBWayMERCHANT_POSID_Canal05
        {
            get { return BusinessLayer.Config.ConfigParam.MBWayMERCHANT_POSID_Canal05.AsString; }
        }
        public string MBWayASYNC_SERVICE_ENDPOINT
        {
            get { return BusinessLayer.Config.ConfigParam.MBWayASYNC_SERVICE_ENDPOINT.AsString; }
        }
        public string MBWayMERCHANT_IP
        {
            get
            {
                // A null or empty setting is replaced by a fixed fallback, so callers never
                // receive an empty string from this property.
                string t = BusinessLayer.Config.ConfigParam.MBWayMERCHANT_IP.AsString;
                return string.IsNullOrEmpty(t) ? "255.255.255.255" : t;
            }
        }

        public bool IFThenReferenciaUsaCodigoCliente
        {
            get { return BusinessLayer.Config.ConfigParam.IFThenReferenciaUsaCodigoCliente.AsBool; }
        }

        public APIPagamentoTipos APIPagamentoTipos
        {
            // Same unchecked enum cast as ReferenciaMBTipo, so undefined stored numbers pass
            // through.
            get { return (APIPagamentoTipos)BusinessLayer.Config.ConfigParam.APIPagamentoTipos.AsInt; }
        }

        /// <summary>
        /// true (visivel) / false (escondido)
        /// </summary>
        public bool WebMenuCarregamento
        {
            // The stored flag is negated: a stored false returns true and a stored true returns
            // false. Under the summary above, storing true therefore hides the menu.
            get { return !BusinessLayer.Config.ConfigParam.WebMenuCarregamento.AsBool; }
        }
    }
}
