/*
 * Serves as the root of the application settings. Read-only properties convert values from the
 * shared ConfigParam store on every read. Others resolve stored IDs into accounts, products, user
 * groups, operators, customers and canteens through lookups. Grouped settings for access,
 * accounting, documents, series, payments and integrations are returned as new objects on each
 * access, and each of them reads the store only when its own members are read. Several getters
 * substitute defaults for unset values, and one returns an empty list when the running application
 * instance sets its DisabelFaturaDocInterno flag.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Documentos.Tipos;

namespace QuabeLor.Business.SIGE3.Params
{
    public class Params
    {
        public Business.Planos.Plano PlanoLinhasValor
        {
            // Each Plano getter resolves a stored account ID with Plano.Select against the
            // application database on every read. Repeated reads repeat the lookup, so keep the
            // result in a local variable inside loops.
            get { return Business.Planos.Plano.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.PlanoLinhasValor.AsLong); }
        }

        public Business.Planos.Plano AdiatamentosUtilizadores
        {
            get { return Business.Planos.Plano.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.AdiatamentosUtilizadores.AsLong); }
        }

        public Business.Planos.Plano DescontosFinanceiros
        {
            get { return Business.Planos.Plano.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.DescontosFinanceiros.AsLong); }
        }

        public Business.Planos.Plano PlanoPontosUtilizadores
        {
            get { return Business.Planos.Plano.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.PlanoPontosUtilizadores.AsLong); }
        }

        public Business.Produtos.Produto ProdutoImpressao
        {
            // Products are looked up two ways in this class: Select with the database here, and
            // GetByID without it elsewhere. Both take the stored ID.
            get { return Business.Produtos.Produto.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.ProdutoImpressao.AsLong); }
        }

        public bool PrecoPorClasseUtilizador
        {
            get { return BusinessLayer.Config.ConfigParam.PrecoPorClasseUtilizador.AsBool; }
        }

        public bool PontosConvertAuto
        {
            get { return BusinessLayer.Config.ConfigParam.PontosConvertAuto.AsBool; }
        }

        public string ServidorMB
        {
            get { return BusinessLayer.Config.ConfigParam.ServidorMB.AsString; }
        }

        public int CartaoMaxDigitos
        {
            // A stored 0 falls back to 6 digits, so 8 gives 8 and 0 gives 6. Negative values pass
            // through unchanged. AsInt is read twice, once for the test and once for the result.
            get { return BusinessLayer.Config.ConfigParam.CartaoMaxDigitos.AsInt == 0 ? 6 : BusinessLayer.Config.ConfigParam.CartaoMaxDigitos.AsInt; }
        }

        public int ProcessoMaxDigitos
        {
            // Follows the same default rule as CartaoMaxDigitos, with 0 mapped to 6.
            get { return BusinessLayer.Config.ConfigParam.ProcessoMaxDigitos.AsInt == 0 ? 6 : BusinessLayer.Config.ConfigParam.ProcessoMaxDigitos.AsInt; }
        }

        public DateTime DataLimiteActualizacao
        {
            // Converted with AsDate on every read. Nothing here compares it with the current date.
            get { return BusinessLayer.Config.ConfigParam.DataLimiteActualizacao.AsDate; }
        }

        public Business.Planos.Plano Caixa
        {
            get { return Business.Planos.Plano.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.Caixa.AsLong); }
        }

        public bool AbrirCaixaAutomaticamente
        {
            get { return BusinessLayer.Config.ConfigParam.AbrirCaixaAutomaticamente.AsBool; }
        }

        public Business.Planos.Plano AutoConsumo
        {
            get { return Business.Planos.Plano.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.AutoConsumo.AsLong); }
        }

        public Business.Planos.Plano CaixaAutoConsumo
        {
            get { return Business.Planos.Plano.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.CaixaAutoConsumo.AsLong); }
        }

        public Business.Utilizadores.Grupos.UtilizadorGrupo GrupoImpressaoGratuita
        {
            // Resolves the stored group ID with UtilizadorGrupo.Select against the application
            // database each time the property is read.
            get { return Business.Utilizadores.Grupos.UtilizadorGrupo.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.GrupoImpressaoGratuita.AsLong); }
        }

        public Business.Produtos.Produto ProdutoParaCartaoSubstituicao
        {
            get { return Business.Produtos.Produto.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.ProdutoParaCartaoSubstituicao.AsLong); }
        }

        public bool CobraUtilizacaoDeCartaoSubstituicao
        {
            get { return BusinessLayer.Config.ConfigParam.CobraUtilizacaoDeCartaoSubstituicao.AsBool; }
        }

        public Business.Planos.Plano ContaProveitos
        {
            get { return Business.Planos.Plano.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.ContaProveitos.AsLong); }
        }

        public Business.Planos.Plano CaixaSubsidio
        {
            get { return Business.Planos.Plano.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.CaixaSubsidio.AsLong); }
        }

        public Business.Planos.Plano CaixaVisitaEstudo
        {
            get { return Business.Planos.Plano.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.CaixaVisitaEstudo.AsLong); }
        }

        public Business.Planos.Plano CaixaMB
        {
            get { return Business.Planos.Plano.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.CaixaMB.AsLong); }
        }

        public Business.Planos.Plano CaixaManuais
        {
            get { return Business.Planos.Plano.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.CaixaManuais.AsLong); }
        }

        public Business.Terceiros.Terceiro ClientePublico
        {
            // Resolved with Terceiro.GetByID from the stored ID each time, with no database
            // argument.
            get { return Business.Terceiros.Terceiro.GetByID(BusinessLayer.Config.ConfigParam.ClientePublico.AsLong); }
        }

        public bool InventarioPermanente
        {
            get { return BusinessLayer.Config.ConfigParam.InventarioPermanente.AsBool; }
        }

        public List<int> DocInternoPorTipoConta
        {
            get
            {
                // When the application instance flag is set, a new empty list is returned and the
                // stored setting is not read. Callers then get an empty list whatever value is
                // stored.
                if (Sige3.Business.Sige3AppBase.Instance.DisabelFaturaDocInterno)
                    return new List<int>();

                return BusinessLayer.Config.ConfigParam.DocInternoPorTipoConta.AsInt; 
            }
        }

        public bool DocInternoVendasADinheiro
        {
            get { return BusinessLayer.Config.ConfigParam.DocInternoVendasADinheiro.AsBool; }
        }

        public bool PermitirEscolherFacturaVendaCartao
        {
            get { return BusinessLayer.Config.ConfigParam.PermitirEscolherFacturaVendaCartao.AsBool; }
        }

        public Business.Cartoes.MultiCartaoTipos MultiCartao
        {
            // The int is cast to MultiCartaoTipos without a defined-value check, so any stored
            // number is returned as-is.
            get { return (Business.Cartoes.MultiCartaoTipos)BusinessLayer.Config.ConfigParam.MultiCartao.AsInt; }
        }

        public Business.Config.Operadores.Operador OperadorGestorOcorrencias
        {
            // Resolves the stored operator ID with Operador.Select against the application
            // database on each read.
            get { return Business.Config.Operadores.Operador.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.OperadorGestorOcorrencias.AsLong); }
        }

        public int ClienteDigitos
        {
            // Reads the key spelled ClenteDigitos, which differs from the property name. No
            // default applies here, unlike CartaoMaxDigitos and ProcessoMaxDigitos.
            get { return BusinessLayer.Config.ConfigParam.ClenteDigitos.AsInt; }
        }

        public Business.Produtos.Produto RefeicaoPrincipal
        {
            get { return Business.Produtos.Produto.GetByID(BusinessLayer.Config.ConfigParam.RefeicaoPrincipal.AsLong); }
        }

        public bool RefeicaoMarcarEmFerias
        {
            get { return BusinessLayer.Config.ConfigParam.RefeicaoMarcarEmFerias.AsBool; }
        }

        public Business.Produtos.Produto ProdutoExtornoPaperCut
        {
            get { return QuabeLor.Business.Produtos.Produto.GetByID(QuabeLor.BusinessLayer.Config.ConfigParam.ProdutoExtornoPaperCut.AsLong); }
        }

        public SIGE3.Params.Acessos.Acessos Acessos
        {
            // These group objects are created anew on each read and carry no state. An expression
            // such as Params.Acessos.ToleranciaEntrada therefore always reflects the current
            // store.
            get { return new SIGE3.Params.Acessos.Acessos(); }
        }
        public SIGE3.Params.Contabilidade.Contabilidade Contabilidade
        {
            get { return new SIGE3.Params.Contabilidade.Contabilidade(); }
        }
        public SIGE3.Params.Documento.Documento Documento
        {
            get { return new SIGE3.Params.Documento.Documento(); }
        }
        public SIGE3.Params.Serie.Serie Serie
        {
            get { return new SIGE3.Params.Serie.Serie(); }
        }
        public SIGE3.Params.Multibancos.Multibanco Multibanco
        {
            get { return new SIGE3.Params.Multibancos.Multibanco(); }
        }
        public SIGE3.Params.Integracao.Integracoes Integracoes
        {
            get { return new SIGE3.Params.Integracao.Integracoes(); }
        }

        public string PortaModem
        {
            get { return BusinessLayer.Config.ConfigParam.PortaModem.AsString; }
        }

        public int BaudrateModem
        {
            get { return BusinessLayer.Config.ConfigParam.BaudrateModem.AsInt; }
        }

        public string PinSIM
        {
            get { return BusinessLayer.Config.ConfigParam.PinSIM.AsString; }
        }

        public Business.SMS.TipoServicoSms TipoServicoSms
        {
            // This cast and the two TipoPrecoCusto casts below do not validate the stored integer.
            get { return (Business.SMS.TipoServicoSms)BusinessLayer.Config.ConfigParam.TipoServicoSms.AsInt; }
        }

        public Business.Produtos.TipoPrecoCusto TipoPrecoCusto
        {
            get { return (Business.Produtos.TipoPrecoCusto)BusinessLayer.Config.ConfigParam.TipoPrecoCusto.AsInt; }
        }

        public Business.Produtos.TipoPrecoCusto SuplementoTipoPrecoCusto
        {
            get { return (Business.Produtos.TipoPrecoCusto)BusinessLayer.Config.ConfigParam.SuplementoTipoPrecoCusto.AsInt; }
        }

        public int IntervaloSms
        {
            get
            {
                // The raw Valor is checked before conversion, so an unset value is reported as -1.
                // This lets callers tell an unset value apart from a stored 0: empty gives -1 and
                // 0 gives 0.
                if (String.IsNullOrEmpty(BusinessLayer.Config.ConfigParam.IntervaloSms.Valor))
                    return -1;

                return BusinessLayer.Config.ConfigParam.IntervaloSms.AsInt;
            }
        }

        public Business.Config.RedeSIGE.Refeitorios.Refeitorio RefeitorioDefault
        {
            // Resolves the stored canteen ID with Refeitorio.GetByID on each read.
            get { return Business.Config.RedeSIGE.Refeitorios.Refeitorio.GetByID(BusinessLayer.Config.ConfigParam.RefeitorioDefault.AsLong); }
        }

        public int IntervaloMax
        {
            get { return BusinessLayer.Config.ConfigParam.IntervaloMax.AsInt; }
        }
    }
}
