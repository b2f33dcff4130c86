/*
 * Exposes integration settings as typed read-only properties. Each getter reads its ConfigParam
 * entry on every access and converts it with that entry's AsBool, AsString, AsInt, AsLong,
 * AsDouble or AsDateTime accessor. Nothing is cached in the class, so a changed setting shows on
 * the next read. Getters that return business entities take a stored identifier and resolve it
 * through that type's GetByID, and some of them pass Sige3AppBase.Database explicitly. The class
 * declares no fields, so separate instances give the same answers.
 */
using System;
using System.Collections.Generic;
using QuabeLor.BusinessLayer.Config;

namespace QuabeLor.Business.SIGE3.Params.Integracao
{
	public class Integracoes
	{
		public bool IntegracaoEquitrac { get { return ConfigParam.IntegracaoEquitrac.AsBool; } }
		public string SIAGUrl { get { return ConfigParam.SIAGUrl.AsString; } }
		public bool IntegracaoSIGAActiva { get{ return ConfigParam.IntegracaoSIGAActiva.AsBool;} }
		/// <summary>
		/// Returned as read, with no bounds applied here, so a zero or negative count reaches
		/// callers unchanged.
		/// </summary>
		public int SIGANumeroRefeicoesANegativo { get { return ConfigParam.SIGANumeroRefeicoesANegativo.AsInt;} }
		public bool VendeProdutosPelaContaSIGA {get{ return ConfigParam.VendeProdutosPelaContaSIGA.AsBool;}}
		public long CodigoAgrupamento {get{ return ConfigParam.CodigoAgrupamento.AsLong;}}
		public string SIAGUserName { get { return ConfigParam.SIAGUserName.AsString; } }
		public string SIAGPassword { get { return ConfigParam.SIAGPassword.AsString; } }
		///<summary> Integração Prodesis (ver SIGE3Service....Params.Prodesis):</summary>
		public string ProdesisDbPassword {get{return ConfigParam.ProdesisDbPassword.AsString;}}
		public string ProdesisDbUserName {get{return ConfigParam.ProdesisDbUserName.AsString;}}
		public string ProdesisPassword {get{return ConfigParam.ProdesisPassword.AsString;}}
		public string ProdesisUserName {get{return ConfigParam.ProdesisUserName.AsString;}}
		public string ProdesisServer { get { return ConfigParam.ProdesisServer.AsString; } }

        public string SIGARRAServer { get { return ConfigParam.SIGARRAServer.AsString; } }
        public string GURU_UAServer { get { return ConfigParam.GURU_UAServer.AsString; } }

        public bool ImportProdesis {get{ return ConfigParam.ImportProdesis.AsBool;}} // Activação da importação prodesis
		public int ProdesisPoolingTime {get{ return ConfigParam.ProdesisPoolingTime.AsInt;}} // Tempo de espera em ms, para ler a BD
		public bool ImportUCPAAccounts { get { return ConfigParam.ImportUCPAAccounts.AsBool; } }

		public string ImportUCPAAccountsUrl { get { return ConfigParam.ImportUCPAAccountsUrl.AsString; } }
		public string UCPAAuthenticationServiceUrl { get { return ConfigParam.UCPAAuthenticationServiceUrl.AsString; } }
		public string ImportUCPAAccountsApiKey { get { return ConfigParam.ImportUCPAAccountsApiKey.AsString; } }

		

		/// <summary>
		/// Resolves the product on every read by passing the stored long ID to Produto.GetByID, so
		/// each access costs a lookup and two reads need not return the same object; the result for
		/// an ID with no product depends on GetByID.
		/// </summary>
		public QuabeLor.Business.Produtos.Produto ProdutoCarregamentoEquitrac { 
			get {return Produtos.Produto.GetByID(ConfigParam.ProdutoCarregamentoEquitrac.AsLong); }
		}

        /// <summary>
        /// Follows the same per-read lookup pattern as ProdutoCarregamentoEquitrac, using its own
        /// parameter.
        /// </summary>
        public QuabeLor.Business.Produtos.Produto ProdutoCarregamentoCannon
        {
            get
            {
                return Produtos.Produto.GetByID(ConfigParam.ProdutoCarregamentoCannon.AsLong);
            }
        }


        /// <summary>
		/// Utilizador a utilizar para a criação de facturas automáticas ao fim de cada mês
		/// Esta funcionalidade só existe para agrupamento de saldos
		/// </summary>
		public Utilizadores.Utilizador UtilizadorFacturaMensal{
			// The user is looked up from the stored ID each time the property is read, not once
			// and kept.
			get {return Utilizadores.Utilizador.GetByID(ConfigParam.UtilizadorFacturaMensal.AsLong);}
		}

	///<summary> Integração Forgest .. ver SIGE3Service.......Integracoes.Forgest :
	/// ConectTr2000, ConectForGest, ConectSigeExport
	/// </summary>
		public bool ForgestAgendamentoActivo { get{ return ConfigParam.ForgestAgendamentoActivo.AsBool;} }
		/// <summary>
		/// A single long identifier, returned raw instead of resolved to an entity like the lookup
		/// properties.
		/// </summary>
		public long PostoTerminaisBiometricos { get{ return ConfigParam.PostoTerminaisBiometricos.AsLong;} }
		public string ConectTr2000 { get { return ConfigParam.ConectTr2000.AsString; } }
		public string ConectForGest { get{ return ConfigParam.ConectForGest.AsString;} }
		public string ConectSigeExport { get{ return ConfigParam.ConectSigeExport.AsString;} }
		public string CaminhoExportWPE { get{ return ConfigParam.CaminhoExportWPE.AsString;} }
		/// <summary>
		/// Unlike the scalar getters, this parameter's AsLong yields a List&lt;long&gt;, so several
		/// location IDs can be configured in one setting.
		/// </summary>
		public List<long> LocaisExportacao { get{ return ConfigParam.LocaisExportacao.AsLong;} }
		public string CaminhoImportWPE { get{ return ConfigParam.CaminhoImportWPE.AsString;} }

	// Integração primavera
		public string PrimaveraPass { get{ return ConfigParam.PrimaveraPass.AsString;} }
	/// <summary>
	/// Se verdadeiro o saldo é retirado do PaperCut, caso contrário não retira nada
	/// </summary>
		public bool PaperCutSaldoIntegrado { get{ return ConfigParam.PaperCutSaldoIntegrado.AsBool;} }
		public string PrimaveraUser { get{ return ConfigParam.PrimaveraUser.AsString;} }
		public string PrimaveraURL { get{ return ConfigParam.PrimaveraURL.AsString;} }
		
		/// <summary>
		/// Identificador unico da instalação do SIGE no uniFLOW
		/// </summary>
		public Types.Enums.UniflowKeyTipos IdentificadorUniFLOW{ 
			// The stored integer is cast straight to UniflowKeyTipos; C# allows any int in that
			// cast, so a number with no named member still comes back as an enum value instead of
			// raising an error.
			get {return (Types.Enums.UniflowKeyTipos)ConfigParam.IdentificadorUniFLOW.AsInt;} 
		}

		/// <summary>
		/// Each of these three group-ID lists is read from its own parameter as a List&lt;long&gt;,
		/// independently of the others.
		/// </summary>
		public List<long> UniflowBloqueiGrupoNormal {get{return ConfigParam.UniflowBloqueiGrupoNormal.AsLong;}}
		public List<long> UniflowBloqueiGrupoArtigoApoio {get{return ConfigParam.UniflowBloqueiGrupoArtigoApoio.AsLong;}}
		public List<long> UniflowBloqueiGrupoSuplementos {get{return ConfigParam.UniflowBloqueiGrupoSuplementos.AsLong;}}
		public int TempoSyncWPE { get { return ConfigParam.TempoSyncWPE.AsInt; } }

	/// <summary>
	/// Ver definições no SIGE3Service....Integracao.Prodesis.Props.TR2000
	/// </summary>
		public TempoReal2000.TR2000 TR2000 { get{ return new TempoReal2000.TR2000(); } }
		
		public string CaminhoExportacaoFicheiro { get { return ConfigParam.CaminhoExportacaoFicheiro.AsString; } }

		/// <summary>
		/// Another per-read product lookup; the result follows whatever ID the parameter holds at
		/// the moment of the call.
		/// </summary>
		public Business.Produtos.Produto ProdutoMulta {get { return Business.Produtos.Produto.GetByID(ConfigParam.ProdutoMulta.AsLong); }}

		public Business.Produtos.PlanoProfiles.PlanoProfile PerfilFinanceiroDefaultIntegracao {
			get 
			{ 
				// Unlike the product getters, this lookup passes Sige3AppBase.Database along with
				// the stored ID, so it resolves against that shared database handle.
				return Business.Produtos.PlanoProfiles.PlanoProfile.GetByID(Sige3.Business.Sige3AppBase.Database, ConfigParam.PerfilFinanceiroDefaultIntegracao.AsLong);
			}
		}
		
		/// <summary>
		/// Period, product and canteen for booking are three independent lookups; nothing here
		/// checks that the three configured IDs fit together.
		/// </summary>
		public Business.Produtos.Refeicoes.Periodo PeriodoMarcacao {
			get {
				return QuabeLor.Business.Produtos.Refeicoes.Periodo.GetByID(ConfigParam.PeriodoMarcacao.AsLong);
			}
		}

		public Business.Produtos.Produto ProdutoMarcacao {
			get {
				return Business.Produtos.Produto.GetByID(ConfigParam.ProdutoMarcacao.AsLong);
			}
		}
		
		public Business.Config.RedeSIGE.Refeitorios.Refeitorio RefeitorioMarcacao {
			get {
				return Business.Config.RedeSIGE.Refeitorios.Refeitorio.GetByID(ConfigParam.RefeitorioMarcacao.AsLong);
			}
		}

		/// <summary>
		/// Each connection detail for this service is a separate ConfigParam read, so a settings
		/// change between two reads can mix old and new values.
		/// </summary>
		public string UrlSASUAL {get { return ConfigParam.UrlSASUAL.AsString; }}
		public string SASUALPARAM {get { return ConfigParam.SASUALPARAM.AsString; }}
		public string UsernameSASUAL {get { return ConfigParam.UsernameSASUAL.AsString; }}
		public string PasswordSASUAL {get { return ConfigParam.PasswordSASUAL.AsString; }}
		public string ConnectionStringSASUL {get { return ConfigParam.ConnectionStringSASUL.AsString; }}
		/// <summary>
		/// Both query texts, total and partial, are returned verbatim as stored; nothing here
		/// validates them.
		/// </summary>
		public string QuerySASULTotal {get { return ConfigParam.QuerySASULTotal.AsString; }}
		public string QuerySASULParcial {get { return ConfigParam.QuerySASULParcial.AsString; }}
		public string ConectStringSIGES { get { return ConfigParam.ConectStringSIGES.AsString; } }

		// RISI
		public string RISI {get { return ConfigParam.ConectStringRISI.AsString; }}
		/// <summary>
		/// The RISI property just above reads ConectStringRISI rather than a parameter named RISI;
		/// these two read parameters of their own names.
		/// </summary>
		public string RISIClienteID {get { return ConfigParam.RISIClienteID.AsString; }}
		public string RISIGuiD {get { return ConfigParam.RISIGuiD.AsString; }}

		/// <summary>
		/// The flag and the two ID lists come from three separate parameters and are read
		/// independently.
		/// </summary>
		public bool SyncNaoAlteraEscalao { get { return ConfigParam.SyncNaoAlteraEscalao.AsBool; } }
		public List<long> SyncTurmasBloqueadas { get { return ConfigParam.SyncTurmasBloqueadas.AsLong; } }
		public List<long> SyncEscaloesBloqueados { get { return ConfigParam.SyncEscaloesBloqueados.AsLong; } }

		public string EPAConnectionString { get { return ConfigParam.EPAConnectionString.AsString; } }
		public int F3MInstituicaoDestino { get { return ConfigParam.F3MInstituicaoDestino.AsInt; } }
		public string F3MCaminhoExportacao { get { return ConfigParam.F3MCaminhoExportacao.AsString; } }
		public int F3MCodigoDescritivo { get { return ConfigParam.F3MCodigoDescritivo.AsInt; } }
		public string F3MCodigoDiario { get { return ConfigParam.F3MCodigoDiario.AsString; } }
		

		/// <summary>
		/// These intervals are ints, while the APIAD, LDAP and SAP intervals further down are
		/// doubles, so callers must use the matching numeric type.
		/// </summary>
		public int GURU_UATempoUtilizadores { get { return ConfigParam.GURU_UATempoUtilizadores.AsInt; } }
		public int SIGARRATempoUtilizadores { get { return ConfigParam.SIGARRATempoUtilizadores.AsInt; } }
		public int SIGARRATempoDocumentos { get { return ConfigParam.SIGARRATempoDocumentos.AsInt; } }
		public bool ImportarSerialAsDecimal { get { return ConfigParam.ImportarSerialAsDecimal.AsBool; } }

		public bool SIGARRASincronizaDocumentos { get { return ConfigParam.SIGARRASincronizaDocumentos.AsBool; } }
		public bool NaoMarcaRefeicoesFimSemana { get { return ConfigParam.NaoMarcaRefeicoesFimSemana.AsBool; } }
		public string IPLConnectionString { get { return ConfigParam.IPLConnectionString.AsString; }}

		public string ClientKey {get {return ConfigParam.ClientKey.AsString; }}
		public string ClientSecret { get {return  ConfigParam.ClientSecret.AsString; } }

		public bool SIGAImportaLanche { get { return ConfigParam.SIGAImportaLanche.AsBool; } }
		public bool SIGAImportaPequenoAlmoco { get { return ConfigParam.SIGAImportaPequenoAlmoco.AsBool; } }

		/// <summary>
		/// Returned as one raw string, not split into a list like the List-typed properties in this
		/// class.
		/// </summary>
		public string SIGAUnidadesAlmoco { get { return ConfigParam.SIGAUnidadesAlmoco.AsString; } }
		public string UrlServicoEdubox { get { return ConfigParam.UrlServicoEdubox.AsString; } }
		public string ZalsaLiaURLWebservice { get { return ConfigParam.ZalsaLiaURLWebservice.AsString; } }

		public string APIADServer { get { return ConfigParam.APIADServer.AsString; } }

		/// <summary>
		/// Both dates are read through AsDateTime on each access; this class has no setters, so it
		/// only reports what the parameters currently hold.
		/// </summary>
		public DateTime UltimoEnvioRefeicoesSIGA { get { return ConfigParam.UltimoEnvioRefeicoesSIGA.AsDateTime; } }
		public DateTime UltimoRecepcaoRefeicoesSIGA { get { return ConfigParam.UltimoRecepcaoRefeicoesSIGA.AsDateTime; } }

		//Cantinas E360
		
		public string UrlE360 { get { return ConfigParam.UrlE360.AsString; } }
		public string UserNameE360 { get { return ConfigParam.UserNameE360.AsString; } }
		public string PasswordE360 { get { return ConfigParam.PasswordE360.AsString; } }
		public string PerfilE360 { get { return ConfigParam.PerfilE360.AsString; } }



		/// <summary>
		/// Read as a double, so fractional values survive, unlike the int intervals above.
		/// </summary>
		public double APIADTempoUtilizadores { get { return ConfigParam.APIADTempoUtilizadores.AsDouble; } }
		public string APIADBaseUtilizadores { get { return ConfigParam.APIADBaseUtilizadores.AsString; } }
		public string APIADAutoriation { get { return ConfigParam.APIADAutoriation.AsString; } }

		//Gestão Escolar Drarafen
		public string DrarafenUser { get { return ConfigParam.DrarafenUser.AsString; } }
		public string DrarafenPassword { get { return ConfigParam.DrarafenPassword.AsString; } }
		public string DrarafenAplicacao { get { return ConfigParam.DrarafenAplicacao.AsString; } }
		public string DrarafenEmpresa { get { return ConfigParam.DrarafenEmpresa.AsString; } }


		/// <summary>
		/// This parameter's AsString yields a List&lt;string&gt;, so several servers can be listed,
		/// whereas LDAPLoginServer below returns a single string.
		/// </summary>
		public List<string> LDAPImportaUtilizadoresServer	{get{return ConfigParam.LDAPImportaUtilizadoresServer.AsString; }}
		public string LDAPImportaUtilizadoresUser { get{return ConfigParam.LDAPImportaUtilizadoresUser.AsString; } }
		public string LDAPImportaUtilizadoresPass { get{return ConfigParam.LDAPImportaUtilizadoresPass.AsString; } }
		public string LDAPLoginServer { get{return ConfigParam.LDAPLoginServer.AsString; } }
		public double LDAPTempoUtilizadores { get { return ConfigParam.LDAPTempoUtilizadores.AsDouble; } }
		/// <summary>
		/// Falls back to "extensionAttribute1" when the stored value is null or empty; an empty
		/// setting gives "extensionAttribute1" and "employeeID" comes back unchanged.
		/// Whitespace-only text is not treated as empty and is returned as is.
		/// </summary>
		public string LDAPProcesso { get { string _f = ConfigParam.LDAPProcesso.AsString;  return string.IsNullOrEmpty(_f) ? "extensionAttribute1" : _f; } }

		//Gestão Escolar SAP Assiduidade
		public string SAPAssiduidade {get {return ConfigParam.SAPAssiduidade.AsString; } }
		public string SAPLogin {get {return ConfigParam.SAPLogin.AsString; } }
		public string SAPPass {get {return ConfigParam.SAPPass.AsString; } }
		/// <summary>
		/// A long identifier returned raw, not resolved to an entity.
		/// </summary>
		public long SAPLocalAssiduidade {get {return ConfigParam.SAPLocalAssiduidade.AsLong; } }
		public double SAPAssiduidadeTempoUtilizadores {get {return ConfigParam.SAPAssiduidadeTempoUtilizadores.AsDouble; } }

		// SAP Documentos (Movimento de SIGES para SAP atualmente)
		public string SAPCaminhoExportacaoDocumentos { get { return ConfigParam.SAPCaminhoExportacaoDocumentos.AsString; } }
		public string SAPDocumentoCodigo { get { return ConfigParam.SAPDocumentoCodigo.AsString; } }
		public string SAPDocumentoInterfaceAplicacao { get { return ConfigParam.SAPDocumentoInterfaceAplicacao.AsString; } }

		/// <summary>
		/// Two independent flags; nothing here stops both from being true at once.
		/// </summary>
		public bool LDAPIsExternalID { get { return ConfigParam.LDAPIsExternalID.AsBool; } }
		public bool LDAPIsWindowsUserName { get { return ConfigParam.LDAPIsWindowsUserName.AsBool; } }

		public string LDAPFicheiro { get { return ConfigParam.LDAPFicheiro.AsString; } }

		public string AutenticacaoADCampoParaPesquisaNaAD { get { return ConfigParam.AutenticacaoADCampoParaPesquisaNaAD.AsString; } }
		public string AutenticacaoADCampoParaParaRetornarDaAD { get { return ConfigParam.AutenticacaoADCampoParaParaRetornarDaAD.AsString; } }

		public bool UsaListaDominios { get { return ConfigParam.UsaListaDominios.AsBool; } }

		/// <summary>
		/// AsInt on this parameter yields a List&lt;int&gt;, so several values can be configured in
		/// one setting.
		/// </summary>
		public List<int> AutenticacaoADCampoParaPesquisarNoSige	{ get { return ConfigParam.AutenticacaoADCampoParaPesquisarNoSige.AsInt; } }

		public bool SAPDocumentos { get { return ConfigParam.SAPDocumentos.AsBool; } }
		public bool SAPMovimentosContabilisticos { get { return ConfigParam.SAPMovimentosContabilisticos.AsBool; } }


		//GURU_UNL_UA
		public string GURU_UALogin { get { return ConfigParam.GURU_UALogin.AsString; } }
		public string GURU_UAPass { get { return ConfigParam.GURU_UAPass.AsString; } }

		public string CaminhoExportacaoFicheiroVending {get { return ConfigParam.CaminhoExportacaoFicheiroVending.AsString; }}
		
		public string SASUL_APICliente { get { return ConfigParam.SASUL_APICliente.AsString; } }
		public string SASUL_APIPass { get { return ConfigParam.SASUL_APIPass.AsString; } }
		public string SASUL_APITipo { get { return ConfigParam.SASUL_APITipo.AsString; } }
		public string SASUL_APIUrl { get { return ConfigParam.SASUL_APIUrl.AsString; } }

		/// <summary>
		/// These codes are strings, so leading zeros or non-numeric codes pass through exactly as
		/// stored.
		/// </summary>
		public string RHV_CodInstit { get { return ConfigParam.RHV_CodInstit.AsString; } }
		public string RHV_CaminhoDocumentosExportados { get { return ConfigParam.RHV_CaminhoDocumentosExportados.AsString; } }
		public string RHV_CodEntidadeDesconto { get { return ConfigParam.RHV_CodEntidadeDesconto.AsString; } }
		public string RHV_CodTipoProcessamento { get { return ConfigParam.RHV_CodTipoProcessamento.AsString; } }


		/// <summary>
		/// This flag does not gate the getters below, which return their values whether it is true
		/// or false.
		/// </summary>
		public bool REAPIntegracaoAtiva { get { return ConfigParam.REAPIntegracaoAtiva.AsBool; } }
		public string REAPTokenURL { get { return ConfigParam.REAPTokenURL.AsString; } }
		public string REAPAPIURL { get { return ConfigParam.REAPAPIURL.AsString; } }
		public string REAPClientID { get { return ConfigParam.REAPClientID.AsString; } }
		public string REAPClientSecret { get { return ConfigParam.REAPClientSecret.AsString; } }
		public string REAPScope { get { return ConfigParam.REAPScope.AsString; } }
		/// <summary>
		/// Resolves the document series from the stored ID against Sige3AppBase.Database on every
		/// read.
		/// </summary>
		public Business.Documentos.Tipos.TipoDocumentoSerie REAPSerieCarregamento { get { return Business.Documentos.Tipos.TipoDocumentoSerie.GetByID(Sige3.Business.Sige3AppBase.Database, ConfigParam.REAPSerieCarregamento.AsLong); } }
		
		/// <summary>
		/// Several class IDs in one setting, read as a List&lt;long&gt;.
		/// </summary>
		public List<long> REAPClasses { get { return ConfigParam.REAPClasses.AsLong; } }


		/// <summary>
		/// The start date is read fresh through AsDateTime on each access.
		/// </summary>
		public DateTime REAPDataInicial  { get { return ConfigParam.REAPDataInicial.AsDateTime; } }
		/// <summary>
		/// Payment mode and cash plan are resolved the same way as REAPSerieCarregamento, each from
		/// its own parameter.
		/// </summary>
		public Business.Documentos.ModoPagamento REAPModoPagamento { get { return Business.Documentos.ModoPagamento.GetByID(Sige3.Business.Sige3AppBase.Database, ConfigParam.REAPModoPagamento.AsLong); } }
		public Business.Planos.Plano REAPPlanoCaixa { get { return Business.Planos.Plano.GetByID(Sige3.Business.Sige3AppBase.Database, ConfigParam.REAPPlanoCaixa.AsLong); } }
		public bool SIGAUmRefeitorioPorAgendamento { get { return ConfigParam.SIGAUmRefeitorioPorAgendamento.AsBool; } }

		/// <summary>
		/// Kept as an int, unlike the long IDs that feed the entity lookups in this class.
		/// </summary>
		public int SIGAProjetoID { get { return ConfigParam.SIGAProjetoID.AsInt; } }

	}

}
