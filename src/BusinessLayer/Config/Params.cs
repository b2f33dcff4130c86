/*
 * Exposes application settings as typed, read-only properties, each built from a named ConfigParam
 * entry by converting it to bool, int, long, string, time, enum, color or list. No getter caches
 * anything, so every read reflects the parameter's state at that moment. Several getters
 * substitute a default when the stored value is missing, empty or zero, or raise it to a floor. A
 * few combine the parameter with other sources: the licence SYSID, database lookups for an
 * operator or a language, and the running application instance's system name and Unicard flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using QuabeLor.Sige3.Business;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Types.Enums;
using QuabeLor.PlataformaMB;

namespace QuabeLor.BusinessLayer.Config
{
	/// <summary>
	/// Declares no fields, so any instance gives the same answers; each property re-reads
	/// ConfigParam on access.
	/// </summary>
	public class Params
	{
		public bool VisualStudio
		{
			get
			{
				return ConfigParam.VisualStudio.AsBool;
			}

		}
		public string SYSID
		{
			get
			{
				return QuabeLor.Business.Licences.Licenca.SYSID;
			}

		}

		public string QUABELORADMIN
		{
			get
			{
				// A null or empty stored value is replaced by a fixed fallback string, so callers
				// never receive null or empty here.
				string res = ConfigParam.QuabeLorAdmin.AsString;
				if (string.IsNullOrEmpty(res))
					res = "xxx";
				return res;
			}
		}
		public bool LogSQL
		{
			get
			{
				return ConfigParam.LogSQL.AsBool;
			}
		}
		public bool LogToDBVending
		{
			get
			{
				return ConfigParam.LogToDBVending.AsBool;
			}
		}
		public bool LogVendingMaquina
		{
			get
			{
				return ConfigParam.LogVendingMaquina.AsBool;
			}
		}
		public string SMSServer
		{
			get
			{
				return ConfigParam.SMSServer.AsString;
			}
		}
		public bool ImprimirFicha
		{
			get
			{
				return ConfigParam.ImprimirFicha.AsBool;
			}
		}
		public string RemotingConnection
		{
			get
			{
				return ConfigParam.RemotingConnection.AsString;
			}
		}
		public int RemotingPorto
		{
			get
			{
				return ConfigParam.RemotingPorto.AsInt;
			}
		}
		public bool SistemaEmFormacao
		{
			get
			{
				return ConfigParam.SistemaEmFormacao.AsBool;
			}
		}
		public string EntidadeMBReferencias
		{
			get
			{
				return ConfigParam.EntidadeMBReferencias.AsString;
			}
		}
		public string HeaderMBReferencias
		{
			get
			{
				return ConfigParam.HeaderMBReferencias.AsString;
			}
		}
		public bool UsaRemoting
		{
			get
			{
				return ConfigParam.UsaRemoting.AsBool;
			}
		}
		public FuncionamentoSistemaTipos ModoFuncionamentoSistema
		{
			get
			{
				// The stored integer is cast to the enum without a range check; a number with no
				// named member becomes an unnamed enum value instead of throwing.
				return (FuncionamentoSistemaTipos)ConfigParam.ModoFuncionamentoSistema.AsInt;
			}
		}
		public bool SisteaUsaRequerAutorizacao
		{
			get
			{
				return ConfigParam.SisteaUsaRequerAutorizacao.AsBool;
			}
		}
		public bool UsaParque
		{
			get
			{
				return ConfigParam.UsaParque.AsBool;
			}
		}
		public string MBPassword
		{
			get
			{
				// Same fallback rule as QUABELORADMIN: null or empty becomes the fixed string.
				string password = ConfigParam.MBPassword.AsString;
				if (string.IsNullOrEmpty(password))
					password = "xxx";
				return password;

			}
		}
		public string QUABELORPIN
		{
			get
			{
				// Returns a constant and never consults ConfigParam.
				return "PLACEHOLDER_PIN";
			}
		}
		public bool ActivaEscolhaPosto
		{
			get
			{
				return ConfigParam.ActivaEscolhaPosto.AsBool;
			}
		}
		public DateTime InicioHorarioAlmoco
		{
			get
			{
				// The test is Exists, not emptiness, so a parameter that exists with an empty
				// value goes to AsTime instead of the 11:00 default; the default's date part is
				// year 1, January 1.
				if(!ConfigParam.InicioHorarioAlmoco.Exists)
					return new DateTime(1, 1, 1, 11, 00, 00);
				else
					return ConfigParam.InicioHorarioAlmoco.AsTime;
			}
		}
		public DateTime FimHorarioAlmoco
		{
			get
			{
				// Same rule as the lunch start, with a default of 15:00.
				if(!ConfigParam.FimHorarioAlmoco.Exists)
					return new DateTime(1, 1, 1, 15, 00, 00);
				else
					return ConfigParam.FimHorarioAlmoco.AsTime;
			}
		}
		public bool LoginCartaoAutomatico
		{
			get
			{
				return ConfigParam.LoginCartaoAutomatico.AsBool;
			}
		}
		public Operador AutoLogin
		{
			get
			{
				// Queries the database on every read, using the stored value as the operator id.
				return Operador.Select(Sige3AppBase.Database, ConfigParam.AutoLogin.AsLong);
			}
		}



		public int PortoClientes
		{
			get
			{
				// Unlike most numeric getters, this tests the raw Valor text for emptiness, so an
				// empty value gives 1503 while a stored "0" returns 0.
				if (string.IsNullOrEmpty(ConfigParam.PortoClientes.Valor))
					return 1503;
				else
					return ConfigParam.PortoClientes.AsInt;
			}
		}
		public string UrlSIGEWeb
		{
			get
			{
				return ConfigParam.UrlSIGEWeb.AsString;
			}
		}
		public int NumeroAlgarismosPin
		{
			get
			{
				// A stored 0 becomes 4 (e.g. 0 → 4, 6 → 6); negative values pass through
				// unchanged.
				if (ConfigParam.NumeroAlgarismosPin.AsInt == 0)
					return 4;
				else
					return ConfigParam.NumeroAlgarismosPin.AsInt;
			}
		}
		public string MensagemDisplayDefault
		{
			get
			{
				// With an empty configured message, the text is SistemaNome plus a fixed suffix;
				// when IsUnicard is false, a "3" is inserted right after the name. For SistemaNome
				// "X", a Unicard system gets "X - …" and any other system "X3 - …".
				if (ConfigParam.MensagemDisplayDefault.AsString == "")
				{
					if (Sige3AppBase.Instance.IsUnicard )
						return Sige3AppBase.Instance.SistemaNome + " - Quabelor";
					else
						return Sige3AppBase.Instance.SistemaNome + "3 - Quabelor";
				}
				else
					return  ConfigParam.MensagemDisplayDefault.AsString;
			}
		}
		public string IdiomaSistema
		{
			get
			{
				// This is the only getter here that also guards against the parameter object
				// itself being null. The stored value is a language id, not a code.
				if (ConfigParam.IdiomaSistema == null || ConfigParam.IdiomaSistema.AsString == "")
					return "pt";
				else
				{
					// Resolves the id through the database, so the same "pt" fallback covers both
					// an empty setting and an id with no matching language.
					QuabeLor.Business.MultiLanguage.Language l = QuabeLor.Business.MultiLanguage.Language.GetID(Sige3AppBase.Database, ConfigParam.IdiomaSistema.AsLong);
					if (l == null)
						return "pt";
					else
						return l.Sigla;
				}
			}
		}
		public int PortoBioAccess
		{
			get
			{
				return ConfigParam.PortoBioAccess.AsInt;
			}

		}
		public int PortoBioRefeitorio
		{
			get
			{
				return ConfigParam.PortoBioRefeitorio.AsInt;
			}
		}
		public int ContaMaxBio
		{

			get
			{
				return ConfigParam.ContaMaxBio.AsInt;
			}
		}
		public bool BioUsaFPI
		{
			get
			{
				return ConfigParam.BioUsaFPI.AsBool;
			}

		}
		public string mxChaveSeguranca
		{
			get
			{
				return ConfigParam.mxChaveSeguranca.AsString;
			}
		}
		public int ContaCheckTransferencias
		{
			get
			{
				return ConfigParam.ContaCheckTransferencias.AsInt;
			}
		}

		public int PoolingMxReader
		{
			get
			{
				// Raises anything below 1000 to 1000: 250 or 0 becomes 1000, while 5000 stays
				// 5000.
				if (ConfigParam.PoolingMxReader.AsInt < 1000)
					return 1000;
				else
					return ConfigParam.PoolingMxReader.AsInt;

			}
		}
		public int PoolingBio
		{
			get
			{
				// Same floor of 1000 as PoolingMxReader.
				if (ConfigParam.PoolingBio.AsInt < 1000)
					return 1000;
				else
					return ConfigParam.PoolingBio.AsInt;
			}
		}
		public int PoolingLog
		{
			get
			{
				// Same floor of 1000 as PoolingMxReader.
				if (ConfigParam.PoolingLog.AsInt < 1000)
					return 1000;
				else
					return ConfigParam.PoolingLog.AsInt;
			}
		}
		public string CaminhoLogs
		{
			get
			{
				return ConfigParam.CaminhoLogs.AsString;
			}
		}
		public string CertificacaoNumero
		{
			get
			{
				return ConfigParam.CertificacaoNumero.AsString;
			}
		}
		public bool TerminaisSincronos
		{
			get
			{
				return ConfigParam.TerminaisSincronos.AsBool;
			}
		}
		public bool BiometriaUsaProcesso
		{
			get
			{
				return ConfigParam.BiometriaUsaProcesso.AsBool;

			}
		}
		public bool ProcessoUnicoEstablecimento
		{
			get
			{
				return ConfigParam.ProcessoUnicoEstablecimento.AsBool;
			}
		}
		public bool BiometriaUsaVariosCartoes
		{
			get
			{
				return ConfigParam.BiometriaUsaVariosCartoes.AsBool;
			}
		}
		public bool MultiEstabelecimentoUnico
		{
			get
			{
				return ConfigParam.MultiEstabelecimentoUnico.AsBool;
			}
		}


		public bool ActivaLogParaBD
		{
			get
			{
				return ConfigParam.ActivaLogVending.AsBool;
			}
		}
		public string IFThenEntidade
		{
			get
			{
				return ConfigParam.IFThenEntidade.AsString;
			}
		}
		public string IFThenSubEntidade
		{
			get
			{
				return ConfigParam.IFThenSubEntidade.AsString;
			}
		}
		public string IFThenChavebackoffice
		{
			get
			{
				return ConfigParam.IFThenChavebackoffice.AsString;
			}
		}
		public string WalletBaseUrl
		{
			get
			{
				return ConfigParam.WalletBaseUrl.AsString;
			}
		}

		public string WalletApiKey
		{
			get
			{
				return ConfigParam.WalletApiKey.AsString;
			}
		}
		public bool AutenticacaoUA
		{
			get
			{
				return ConfigParam.AutenticacaoUA.AsBool;
			}
		}
		public int ValidadeCartoes
		{
			get
			{
				return ConfigParam.ValidadeCartoes.AsInt;
			}
		}

		public bool UsaTuning
		{
			get
			{
				return ConfigParam.UsaTuning.AsBool;
			}
		}
		public bool LDAPUsa
		{
			get
			{
				return ConfigParam.LDAPUsa.AsBool;
			}
		}
		public bool ConsumoSenhasCustom
		{
			get
			{
				return ConfigParam.ConsumoSenhasCustom.AsBool;
			}
		}
		public int TempoDuplaPassagem
		{
			get
			{
				return ConfigParam.TempoDuplaPassagem.AsInt;
			}
		}
		public bool EscondeEscolhaEntidade
		{
			get
			{
				return ConfigParam.EscondeEscolhaEntidade.AsBool;
			}
		}
		public bool ForcaEscolhaEntidadePOS
		{
			get
			{
				return ConfigParam.ForcaEscolhaEntidadePOS.AsBool;
			}
		}
		public bool BioNaoActualizaUtilizadores
		{
			get
			{
				return ConfigParam.BioNaoActualizaUtilizadores.AsBool;
			}
		}
		public int RestauranteMaxMesas
		{
			get
			{
				return ConfigParam.RestauranteMaxMesas.AsInt;
			}
		}
		public Color CorBotoesPos
		{
			get
			{
				// The value is expected as "R,G,B", e.g. "255,128,0" gives
				// Color.FromArgb(255,128,0) with full alpha; an empty or null value gives white.
				string ws = ConfigParam.CorBotoesPos.AsString;
				if (!string.IsNullOrEmpty(ws))
				{
					// The string must have at least three comma-separated parts, because indexes
					// 0–2 are read without a length check; any parts after the third are ignored.
					string[] x = ws.Split(',');
					return Color.FromArgb(x[0].ToInt(), x[1].ToInt(), x[2].ToInt());

				}
				else
					return Color.White;
			}
		}
		public bool RefeicoesVendasDinheiro
		{
			get
			{
				return ConfigParam.RefeicoesVendasDinheiro.AsBool;
			}
		}
		public bool UsaSistemaLuzes
		{
			get
			{
				return ConfigParam.UsaSistemaLuzes.AsBool;
			}
		}
		public int LuzesTolerancia
		{
			get
			{
				return ConfigParam.LuzesTolerancia.AsInt;
			}
		}
		public bool MostraBotaoSerial
		{
			get
			{
				return ConfigParam.MostraBotaoSerial.AsBool;
			}
		}
		public bool UsaCentroCustoPOS
		{
			get
			{
				return ConfigParam.UsaCentroCustoPOS.AsBool;
			}
		}

		public List<long> EscondePaginaRefeicoesNoCentroCusto
		{
			get
			{
				// ConvertAll builds a new List<long> on each read, so changes a caller makes to
				// the returned list do not reach the configuration.
				return ConfigParam.EscondePaginaRefeicoesNoCentroCusto.ConvertAll<long>(p => p.AsLong);
			}
		}
		public bool FiltroEntidadesUtilizador
		{
			get
			{
				return ConfigParam.FiltroEntidadesUtilizador.AsBool;
			}
		}
		public bool LogSchedule
		{
			get
			{
				return ConfigParam.LogSchedule.AsBool;
			}
		}
		public bool NmaxRegistoBiometrico
		{
			get
			{
				return ConfigParam.NmaxRegistoBiometrico.AsBool;
			}
		}
		public bool BioTranfereTodosAcessos
		{
			get
			{
				return ConfigParam.BioTranfereTodosAcessos.AsBool;
			}
		}
		public int BioLimpaAcessosDias
		{
			get
			{
				return ConfigParam.BioLimpaAcessosDias.AsInt;
			}
		}
		public int BioTipoCartao
		{
			get
			{
				return ConfigParam.BioTipoCartao.AsInt;
			}
		}
		public bool PodeApagarPin
		{
			get
			{
				return ConfigParam.PodeApagarPin.AsBool;
			}
		}
		public bool RecebeFPITerminal
		{
			get
			{
				return ConfigParam.RecebeFPITerminal.AsBool;
			}
		}
		public bool EscondeAnoLectivo
		{
			get
			{
				return ConfigParam.EscondeAnoLectivo.AsBool;
			}
		}
		public bool PedeSerialCartao
		{
			get
			{
				return ConfigParam.PedeSerialCartao.AsBool;
			}
		}
		public string PortaLegicCartao
		{
			get
			{
				return ConfigParam.PortaLegicCartao.AsString;
			}
		}
		public PlataformaPagamentosTipos PlataformaPagamentos
		{
			get
			{
				// Unchecked integer-to-enum cast, as with ModoFuncionamentoSistema.
				return (PlataformaPagamentosTipos)ConfigParam.PlataformaPagamentos.AsInt;
			}
		}
		public bool DebugInFile
		{
			get
			{
				return ConfigParam.DebugInFile.AsBool;
			}
		}

		public bool DocumentosMultiportal
		{
			get
			{
				return ConfigParam.DocumentosMultiportal.AsBool;
			}
		}
		public bool BiometriaLeitor125
		{
			get
			{
				return ConfigParam.BiometriaLeitor125.AsBool;
			}
		}
		public bool RefreshUsersTerminal
		{
			get
			{
				return ConfigParam.RefreshUsersTerminal.AsBool;
			}
		}
		public int RGPD_HistoricoDocumentos
		{
			get
			{
				// Fixed at 12; unlike its three neighbours, it reads no parameter.
				return 12;
			}
		}
		public int RGPD_HistoricoUtilizadores
		{
			get
			{
				// A stored 0 means "use the default": 0 → 12, 24 → 24.
				int res = ConfigParam.RGPD_HistoricoUtilizadores.AsInt;
				if (res == 0)
					return 12;
				else
					return res;
			}
		}
		public int RGPD_HistoricoClientes
		{
			get
			{
				// Same zero-to-12 default as RGPD_HistoricoUtilizadores.
				int res = ConfigParam.RGPD_HistoricoClientes.AsInt;
				if (res == 0)
					return 12;
				else
					return res;
			}
		}
		public int RGPD_HistoricoPreInscricoes
		{
			get
			{
				// Same zero-to-12 default as RGPD_HistoricoUtilizadores.
				int res = ConfigParam.RGPD_HistoricoPreInscricoes.AsInt;
				if (res == 0)
					return 12;
				else
					return res;
			}
		}
		public int TransferenciasCicloV1
		{
			get
			{
				// 0 becomes 300, and any other value, negatives included, is returned as stored;
				// AsInt is evaluated twice, once for the test and once for the result.
				if (ConfigParam.TransferenciasCicloV1.AsInt == 0 )
					return 300;
				else
					return ConfigParam.TransferenciasCicloV1.AsInt;
			}
		}
		public int TransferenciasCicloV2
		{
			get
			{
				// Same zero-to-300 default as TransferenciasCicloV1.
				if (ConfigParam.TransferenciasCicloV2.AsInt == 0)
					return 300;
				else
					return ConfigParam.TransferenciasCicloV2.AsInt;
			}
		}
		public bool MailTLS12
		{
			get
			{
				return ConfigParam.MailTLS12.AsBool;
			}
		}
		public PINRegraAtribuicao PINRegraAtribuicao
		{
			get
			{
				// The property shares its type's name; the stored integer is cast without a range
				// check, as with the other enum getters.
				return (PINRegraAtribuicao)ConfigParam.PINRegraAtribuicao.AsInt;
			}
		}
	}
}
