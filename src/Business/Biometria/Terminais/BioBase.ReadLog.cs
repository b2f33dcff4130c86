/*
 * Reads access events from a biometric terminal for a time window, maps each event's device user
 * number to an application user, and stores the events not yet recorded as BLogAcesso rows,
 * passing each one to TransferToUser. VerifyLogV2 handles SDK2 devices, while VerifyLogV1 and
 * VerifyLogV1Ex handle the older record formats. All three Verify methods check duplicates against
 * rows already in the database for the terminal and window, and commit each event in its own
 * transaction. CheckLogAcessoV1 instead stores a whole batch in one transaction, checks duplicates
 * against the in-memory _logAcessoCache, and advances data.LogAcessoUPD only after full success.
 * How a user is mapped depends on terminal.TipoSincronizacao, which falls back to application
 * parameters when it is 0.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Diagnostics;
using QuabeLor.Business.Biometria.enums;
using System.Threading;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Forms;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Biometria.Terminais
{
	public partial class BioBase
	{
		#region Private Methods (Read Log)

		/// <summary>
		/// Returns false when the device yields no events at all. Otherwise it returns true unless
		/// at least one insert (other than a duplicate SupremaLogID), transfer or exception failed,
		/// and a failure on one event does not stop the later ones.
		/// </summary>
		private bool VerifyLogV2(DateTime datai, DateTime dataf, BTerminal terminal)
		{
			// Counts the events that reached the insert step, including ones whose insert or
			// transfer later failed; it only decides whether the summary lines at the end are
			// written.
			int cont = 0;
			bool ret = true;
			SupremaSDK2Log log = new SupremaSDK2Log();
			List<BS2Event> logs = log.getFilteredLog(sdkContext, DeviceID, false, 0, datai, dataf, 0, "");

			if (logs != null)
				Debug("A processar logs " + terminal.ID + ": " + logs.Count, EventLogEntryType.Warning);
			if ((logs != null) && (logs.Count > 0))
			{

				// Loaded once, before the loop, for this terminal and window, and used only for
				// the Existe check.
				BLogAcessoList logAddList = BLogAcessoList.SelectByTerminalDatas(terminal.ID, datai, dataf);
				for (int v = 0; v < logs.Count; v++)
				{
					DateTime dt = SupremaUtil.ConvertFromUnixTimestamp(logs[v].dateTime);
					long aux = 0;

					Debug("BiometriaUsaVariosCartoes: " + MioApplication.Params.BiometriaUsaVariosCartoes, EventLogEntryType.Information);
					Debug("BiometriaUsaProcesso: " + MioApplication.Params.BiometriaUsaProcesso, EventLogEntryType.Information);
					// Card mode wins over processo mode: with TipoSincronizacao 0 and both
					// BiometriaUsaVariosCartoes and BiometriaUsaProcesso true, the card branch is
					// taken. A device user number of 0 skips both lookups and falls to the raw
					// value, which the check below then rejects.
					if ((terminal.TipoSincronizacao == SincronizacaoTipos.CartaoID || (terminal.TipoSincronizacao == 0 && MioApplication.Params.BiometriaUsaVariosCartoes))
						&& SupremaUtil.GetFromByte(logs[v].userID) > 0)
					{
						// If the card or its user is missing, aux stays 0 and the event is skipped
						// below without counting as a failure.
						QuabeLor.Business.Cartoes.Cartao cartao = QuabeLor.Business.Cartoes.Cartao.GetByID(SupremaUtil.GetFromByte(logs[v].userID));
						if ((cartao != null) && (cartao.Utilizador != null))
							aux = cartao.Utilizador.UtilizadorID;
					}
					else if ((terminal.TipoSincronizacao == SincronizacaoTipos.Processo || (terminal.TipoSincronizacao == 0 && MioApplication.Params.BiometriaUsaProcesso))
						&& SupremaUtil.GetFromByte(logs[v].userID) > 0)
					{
						QuabeLor.Business.Utilizadores.Utilizador utilizador = QuabeLor.Business.Utilizadores.Utilizador.GetByProcessoTipo(SupremaUtil.GetFromByte(logs[v].userID), 0);
						if (utilizador != null)
							aux = utilizador.UtilizadorID;
					}
					else
					{
						// With no mapping mode, the device user number is used directly as the
						// application user ID.
						aux = SupremaUtil.GetFromByte(logs[v].userID);
					}

					bool existe = logAddList.Existe(aux, dt, logs[v].code);
					// Events with no resolved user (aux 0 or less), or already stored for this
					// user, time and code, are skipped.
					if ((aux <= 0) || (existe))
						continue;

					cont++;

					// Each event gets its own transaction, so one bad event is rolled back without
					// undoing the events already committed.
					Sige3AppBase.Database.StartTransactionIfStartedByMe();
					try
					{
						BLogAcesso logAcesso = new BLogAcesso(Sige3AppBase.Database);
						logAcesso.deleted = Deleteds.NotDeleted;
						logAcesso.refUtilizadorID = aux;
						logAcesso.TnaEvento = logs[v].param;
						logAcesso.Data = dt;
						logAcesso.Evento = logs[v].code;
						logAcesso.refTerminal = terminal.ID;
						logAcesso.SupremaLogID = logs[v].id;
						logAcesso.IsImagem = (logs[v].image == 1);
						logAcesso.TipoTerminal = (int)_tipo;
						// An Insert result of 0 or less marks a failure; BLogAcesso.Error then
						// tells duplicates apart from other errors.
						if (logAcesso.Insert() <= 0)
						{
							if (logAcesso.Error == BLogAcesso.Errors.SupremaLogIDDuplicado)
							{
								Debug("BioLogAcesso_Insert | VerifyLogV2 | SupremaLogID" + logAcesso.SupremaLogID + " Data Início: " + datai.ToString() + " | Data Fim " + dataf.ToString() + " | TerminalID: " + terminal.ID, EventLogEntryType.Error);
								// The transaction this method started for the event is rolled
								// back before moving on to the next event.
								Sige3AppBase.Database.RollbackIfStartedByMe();
								continue;
							}
							// Any other insert error marks the whole run as failed, but processing
							// goes on with the next event.
							Sige3AppBase.Database.RollbackIfStartedByMe();
							ret = false;
							continue;
						}
						// A failed insert skips the transfer attempt. A failed transfer is
						// rolled back and Commit still runs, so the outcome depends on the
						// IfStartedByMe guards.
						if (!TransferToUser(logAcesso))
						{
							Sige3AppBase.Database.RollbackIfStartedByMe();
							ret = false;
						}
						Sige3AppBase.Database.CommitIfStartedByMe();
					}
					catch
					{
						// An exception in the insert or the transfer rolls back only this event,
						// and the loop continues.
						Sige3AppBase.Database.RollbackIfStartedByMe();
						ret = false;
					}
				}
				// When every event was skipped, the method returns without writing the summary or
				// calling Monitor.
				if (cont <= 0)
					return ret;

				Debug("A processei logs " + terminal.ID + ": " + cont, EventLogEntryType.Warning);
				Monitor(terminal.ID + " - Logs em atraso processados: " + cont);
			}
			else
			{
				// A null or empty device log gives false, the same result as a failed run.
				return false;
			}
			return ret;
		}

		/// <summary>
		/// Follows the same per-event flow as VerifyLogV2, but on records read through ReadLog. It
		/// returns false only when ReadLog gives null or when some event's insert or transfer
		/// fails.
		/// </summary>
		private bool VerifyLogV1(DateTime datai, DateTime dataf, BTerminal terminal)
		{
			bool ret = true;
			ResultBIO<BStationStruct.BSLogRecordTotal> dados = ReadLog(datai, dataf);
			if (dados != null)
			{
				Debug("VerifyLogV1 " + terminal.ID + ": " + dados.Dados.numrecord, EventLogEntryType.Information);
				Debug("CheckLogAcessoV1 -> Handle: " + _handle, EventLogEntryType.Information);
				BLogAcessoList logAddList = BLogAcessoList.SelectByTerminalDatas(terminal.ID, datai, dataf);
				BStationStruct.BSLogRecord[] logs = dados.Dados.record;
				// The loop runs to numrecord, the count reported in the result, not to the length
				// of the record array.
				for (int v = 0; v < dados.Dados.numrecord; v++)
				{
					// GravaEvento decides from the event code whether this kind of event is stored
					// at all; rejected codes are skipped before any user lookup.
					bool grava = GravaEvento((EVENT)logs[v].event_Renamed);
					if (!grava)
						continue;

					// eventTime counts seconds from the start of 1970 with no time-zone
					// conversion; for example, 3600 gives one hour after that start.
					DateTime dt = new DateTime(1970, 1, 1).AddSeconds(logs[v].eventTime);
					long aux = 0;

					Debug("BiometriaUsaVariosCartoes: " + MioApplication.Params.BiometriaUsaVariosCartoes, EventLogEntryType.Information);
					Debug("BiometriaUsaProcesso: " + MioApplication.Params.BiometriaUsaProcesso, EventLogEntryType.Information);
					if ((terminal.TipoSincronizacao == SincronizacaoTipos.CartaoID || (terminal.TipoSincronizacao == 0 && MioApplication.Params.BiometriaUsaVariosCartoes))
						&& logs[v].userID > 0)
					{
						QuabeLor.Business.Cartoes.Cartao cartao = QuabeLor.Business.Cartoes.Cartao.GetByID(logs[v].userID);
						if ((cartao != null) && (cartao.Utilizador != null))
							aux = cartao.Utilizador.UtilizadorID;
					}
					else if ((terminal.TipoSincronizacao == SincronizacaoTipos.Processo || (terminal.TipoSincronizacao == 0 && MioApplication.Params.BiometriaUsaProcesso))
						&& logs[v].userID > 0)
					{
						QuabeLor.Business.Utilizadores.Utilizador utilizador = QuabeLor.Business.Utilizadores.Utilizador.GetByProcessoTipo(logs[v].userID, 0);
						if (utilizador != null)
							aux = utilizador.UtilizadorID;
					}
					else
					{
						aux = logs[v].userID;
					}

					bool existe = logAddList.Existe(aux, dt, logs[v].event_Renamed);
					// Unlike VerifyLogV2, an event whose user resolved to 0 is not skipped here;
					// only an already stored combination of user, time and code is skipped.
					if (existe)
						continue;

					Sige3AppBase.Database.StartTransactionIfStartedByMe();
					try
					{
						BLogAcesso logAcesso = new BLogAcesso(Sige3AppBase.Database);
						logAcesso.deleted = Deleteds.NotDeleted;
						logAcesso.refUtilizadorID = aux;
						logAcesso.TnaEvento = logs[v].tnaEvent;
						logAcesso.Data = dt;
						logAcesso.Evento = logs[v].event_Renamed;
						logAcesso.refTerminal = terminal.ID;
						// SupremaLogID is filled with the event time in seconds, so two events
						// from this terminal in the same second get the same value.
						logAcesso.SupremaLogID = logs[v].eventTime;
						logAcesso.IsImagem = false;
						logAcesso.TipoTerminal = (int)_tipo;
						if (logAcesso.Insert() <= 0)
						{
							if (logAcesso.Error == BLogAcesso.Errors.SupremaLogIDDuplicado)
							{
								Debug("BioLogAcesso_Insert | VerifyLogV1 | SupremaLogID" + logAcesso.SupremaLogID + " Data Início: " + datai.ToString() + " | Data Fim " + dataf.ToString() + " | TerminalID: " + terminal.ID, EventLogEntryType.Error);
								Sige3AppBase.Database.RollbackIfStartedByMe();
								continue;
							}
							Sige3AppBase.Database.RollbackIfStartedByMe();
							ret = false;
							continue;
						}
						if (!TransferToUser(logAcesso))
						{
							Sige3AppBase.Database.RollbackIfStartedByMe();
							ret = false;
						}
						Sige3AppBase.Database.CommitIfStartedByMe();
					}
					catch
					{
						Sige3AppBase.Database.RollbackIfStartedByMe();
						ret = false;
					}
				}
				return ret;
			}
			else
				return false;
		}

		/// <summary>
		/// A variant of VerifyLogV1 for the extended record format from ReadLogEx, where the event
		/// code is in eventType. It also logs each missing record before inserting it.
		/// </summary>
		private bool VerifyLogV1Ex(DateTime datai, DateTime dataf, BTerminal terminal)
		{
			bool ret = true;
			ResultBIO<BStationStruct.BSLogRecordTotalEx> dados = ReadLogEx(datai, dataf);
			if (dados != null)
			{
				Debug("VerifyLogV1Ex " + terminal.ID + ": " + dados.Dados.numrecord, EventLogEntryType.Information);
				BLogAcessoList logAddList = BLogAcessoList.SelectByTerminalDatas(terminal.ID, datai, dataf);
				BStationStruct.BSLogRecordEx[] logs = dados.Dados.record;
				for (int v = 0; v < dados.Dados.numrecord; v++)
				{
					// eventType drives the GravaEvento filter here, and the same field is stored
					// as Evento and used in the duplicate check.
					bool grava = GravaEvento((EVENT)logs[v].eventType);
					if (!grava)
						continue;

					DateTime dt = new DateTime(1970, 1, 1).AddSeconds(logs[v].eventTime);
					long aux = 0;

					Debug("BiometriaUsaVariosCartoes: " + MioApplication.Params.BiometriaUsaVariosCartoes, EventLogEntryType.Information);
					Debug("BiometriaUsaProcesso: " + MioApplication.Params.BiometriaUsaProcesso, EventLogEntryType.Information);
					if ((terminal.TipoSincronizacao == SincronizacaoTipos.CartaoID || (terminal.TipoSincronizacao == 0 && MioApplication.Params.BiometriaUsaVariosCartoes))
						&& logs[v].userID > 0)
					{
						QuabeLor.Business.Cartoes.Cartao cartao = QuabeLor.Business.Cartoes.Cartao.GetByID(logs[v].userID);
						if ((cartao != null) && (cartao.Utilizador != null))
							aux = cartao.Utilizador.UtilizadorID;
					}
					else if ((terminal.TipoSincronizacao == SincronizacaoTipos.Processo || (terminal.TipoSincronizacao == 0 && MioApplication.Params.BiometriaUsaProcesso))
						&& logs[v].userID > 0)
					{
						QuabeLor.Business.Utilizadores.Utilizador utilizador = QuabeLor.Business.Utilizadores.Utilizador.GetByProcessoTipo(logs[v].userID, 0);
						if (utilizador != null)
							aux = utilizador.UtilizadorID;
					}
					else
					{
						aux = logs[v].userID;
					}

					bool existe = logAddList.Existe(aux, dt, logs[v].eventType);
					if (existe)
						continue;

					Debug("VerifyLogV1Ex " + terminal.ID + ": Adicionar registo em falta (" + aux + "," + dt + "," + logs[v].eventType + ")", EventLogEntryType.Information);

					Sige3AppBase.Database.StartTransactionIfStartedByMe();
					try
					{
						BLogAcesso logAcesso = new BLogAcesso(Sige3AppBase.Database);
						logAcesso.deleted = Deleteds.NotDeleted;
						logAcesso.refUtilizadorID = aux;
						logAcesso.TnaEvento = logs[v].tnaEvent;
						logAcesso.Data = dt;
						logAcesso.Evento = logs[v].eventType;
						logAcesso.refTerminal = terminal.ID;
						// As in VerifyLogV1, the event time in seconds doubles as SupremaLogID.
						logAcesso.SupremaLogID = logs[v].eventTime;
						logAcesso.IsImagem = false;
						logAcesso.TipoTerminal = (int)_tipo;
						if (logAcesso.Insert() <= 0)
						{
							if (logAcesso.Error == BLogAcesso.Errors.SupremaLogIDDuplicado)
							{
								Debug("BioLogAcesso_Insert | VerifyLogV1Ex | SupremaLogID" + logAcesso.SupremaLogID + " Data Início: " + datai.ToString() + " | Data Fim " + dataf.ToString() + " | TerminalID: " + terminal.ID, EventLogEntryType.Error);
								Sige3AppBase.Database.RollbackIfStartedByMe();
								continue;
							}
							Sige3AppBase.Database.RollbackIfStartedByMe();
							ret = false;
							continue;
						}
						if (!TransferToUser(logAcesso))
						{
							Sige3AppBase.Database.RollbackIfStartedByMe();
							ret = false;
						}
						Sige3AppBase.Database.CommitIfStartedByMe();
					}
					catch
					{
						Sige3AppBase.Database.RollbackIfStartedByMe();
						ret = false;
					}
				}
				return ret;
			}
			// A null result from ReadLogEx gives false.
			return false;
		}

		/// <summary>
		/// Returns true only when the batch was fully stored and data.LogAcessoUPD moved to
		/// dataret. It returns false when LogAcessoUPD is already at or past dataret, when the read
		/// gives null, or when a record fails. On a record failure the whole batch is rolled back
		/// and LogAcessoUPD stays unchanged, so the next call reads the same range again.
		/// </summary>
		private bool CheckLogAcessoV1(BActualizar data, BTerminal terminal, bool notifica, DateTime dataret)
		{
			if (data.LogAcessoUPD >= dataret)
			{
				return false;
			}
			else
			{
				// notifica selects the source: false reads the device log for a time range through
				// ReadLog, and true reads ReadLogCache.
				if (!notifica)
				{
					// The range starts one second after the last stored time and then reaches back
					// two more hours; for example, LogAcessoUPD 10:00:00 gives a start of
					// 08:00:01. Events older than LogAcessoUPD are therefore read again, and those
					// not in the cache are counted as recovered below.
					ResultBIO<BStationStruct.BSLogRecordTotal> dados = ReadLog(data.LogAcessoUPD.AddSeconds(1).AddHours(-2), dataret);
					if (dados != null)
					{
						// Collects the rows inserted in this batch. They join _logAcessoCache only
						// after the commit, so a rolled-back batch leaves the cache unchanged.
						BLogAcessoList logAddList = new BLogAcessoList(Sige3AppBase.Database);
						int eventosRecuperados = 0;
						// One transaction covers the whole batch, unlike the per-event
						// transactions of the Verify methods.
						Sige3AppBase.Database.StartTransactionIfStartedByMe();
						DateTime dt;
						BLogAcesso logAcesso;
						BStationStruct.BSLogRecord[] logs;
						try
						{
							Debug("CheckLogAcessoV1 -> " + dados.Dados.numrecord, EventLogEntryType.Information);
							Debug("CheckLogAcessoV1 -> Handle: " + _handle, EventLogEntryType.Information);
							logs = new BStationStruct.BSLogRecord[dados.Dados.numrecord];
							logs = dados.Dados.record;
							for (int v = 0; v < dados.Dados.numrecord; v++)
							{
								bool grava = GravaEvento((EVENT)logs[v].event_Renamed);
								if (!grava)
									continue;

								long aux = 0;

								Debug("BiometriaUsaVariosCartoes: " + MioApplication.Params.BiometriaUsaVariosCartoes, EventLogEntryType.Information);
								Debug("BiometriaUsaProcesso: " + MioApplication.Params.BiometriaUsaProcesso, EventLogEntryType.Information);
								if ((terminal.TipoSincronizacao == SincronizacaoTipos.CartaoID || (terminal.TipoSincronizacao == 0 && MioApplication.Params.BiometriaUsaVariosCartoes))
									&& logs[v].userID > 0)
								{
									QuabeLor.Business.Cartoes.Cartao cartao = QuabeLor.Business.Cartoes.Cartao.GetByID(logs[v].userID);
									if ((cartao != null) && (cartao.Utilizador != null))
										aux = cartao.Utilizador.UtilizadorID;
								}
								else if (((terminal.TipoSincronizacao == SincronizacaoTipos.Processo)
									|| (terminal.TipoSincronizacao == 0 && MioApplication.Params.BiometriaUsaProcesso))
									&& logs[v].userID > 0)
								{
									QuabeLor.Business.Utilizadores.Utilizador utilizador = QuabeLor.Business.Utilizadores.Utilizador.GetByProcessoTipo(logs[v].userID, 0);
									if (utilizador != null)
										aux = utilizador.UtilizadorID;
									else
									{
										// When no current user has this processo number, the
										// processo history is tried next. If that also finds
										// nothing, the negated device number is stored (1234
										// becomes -1234), so the row is still inserted rather than
										// dropped.
										QuabeLor.Business.Utilizadores.UtilizadorHistoricoProcesso up = QuabeLor.Business.Utilizadores.UtilizadorHistoricoProcesso.GetByProcesso(logs[v].userID);
										if (up != null)
											aux = up.refUtilizador;
										else
											aux = -(long)logs[v].userID;
									}
								}
								else
								{
									aux = logs[v].userID;
								}

								// Duplicates are checked against _logAcessoCache, which holds
								// events from earlier calls, not against the database.
								bool existe = _logAcessoCache.Existe(aux, new DateTime(1970, 1, 1).AddSeconds(logs[v].eventTime), logs[v].event_Renamed);
								if (existe)
									continue;

								// An event older than LogAcessoUPD plus one second lies in the
								// overlap window, so a new event there counts as recovered.
								if (new DateTime(1970, 1, 1).AddSeconds(logs[v].eventTime) < data.LogAcessoUPD.AddSeconds(1))
									eventosRecuperados++;

								dt = new DateTime(1970, 1, 1);
								logAcesso = new BLogAcesso(Sige3AppBase.Database);
								logAcesso.deleted = Deleteds.NotDeleted;
								logAcesso.refUtilizadorID = aux;
								logAcesso.TnaEvento = logs[v].tnaEvent;
								logAcesso.Data = dt.AddSeconds(logs[v].eventTime);
								logAcesso.Evento = logs[v].event_Renamed;
								logAcesso.refTerminal = terminal.ID;
								logAcesso.SupremaLogID = logs[v].eventTime;
								logAcesso.IsImagem = false;
								logAcesso.TipoTerminal = (int)_tipo;
								if (logAcesso.Insert() <= 0)
								{
									// A duplicate SupremaLogID is skipped without a rollback: the
									// shared transaction stays open for the rest of the batch, and
									// the skipped row is not added to the cache.
									if (logAcesso.Error == BLogAcesso.Errors.SupremaLogIDDuplicado)
									{
										Debug("BioLogAcesso_Insert | CheckLogAcessoV1 | SupremaLogID" + logAcesso.SupremaLogID + " Data Início: " + data.LogAcessoUPD.AddSeconds(1).ToString() + " | Data Fim " + dataret.ToString() + " | TerminalID: " + terminal.ID, EventLogEntryType.Error);
										continue;
									}
									// Any other insert failure rolls back the whole batch, stores
									// the record count in LogAcessoTransferUPD, and returns before
									// LogAcessoUPD moves.
									Sige3AppBase.Database.RollbackIfStartedByMe();
									data.LogAcessoTransferUPD = dados.Dados.numrecord;
									return false;
								}
								// With RecebeFPITerminal on, a valid record whose user has no
								// fingerprint entry for this terminal, or only one older than the
								// event, is just logged; nothing else is done here.
								if (MioApplication.Params.RecebeFPITerminal)
								{
									if (CheckRegistoValido(logAcesso))
									{
										if (logAcesso.Utilizador != null)
										{
											BTerminalFinger tf = BTerminalFingerList.GetByUserTerminal(logAcesso.Utilizador.ID, logAcesso.refTerminal);
											if ((tf == null) || (tf.Data < logAcesso.Data))
											{
												Debug("RecebeFPITerminal | InsertUtilizador -> " + terminal.ID, EventLogEntryType.Warning);
											}
										}
									}
								}
								if (!TransferToUser(logAcesso))
								{
									Sige3AppBase.Database.RollbackIfStartedByMe();
									data.LogAcessoTransferUPD = dados.Dados.numrecord;
									return false;
								}
								logAddList.Add(logAcesso);
							}
							// LogAcessoTransferUPD is reset to 0 on success, and it is set to the
							// batch's record count on every failure path.
							data.LogAcessoTransferUPD = 0;
							Sige3AppBase.Database.CommitIfStartedByMe();
							// Cache entries older than three hours before now are pruned before
							// this batch is added, so the cache reaches further back than the
							// two-hour overlap read at the start of the range.
							_logAcessoCache.RemoveAll(p => p.Data < Sige3AppBase.Now.AddHours(-3));
							_logAcessoCache.AddRange(logAddList);
							#region EventosRecuperados
							if (eventosRecuperados > 0)
							{
								BTerminalInfo2 ti2 = BTerminalInfo2List.SelectByTerminal(terminal);
								if (ti2 != null)
								{
									// The recovered count is kept per day: the first batch on a
									// new day replaces the stored value and date, and later
									// batches that day add to it. For example, 3 stored today plus
									// 2 now gives 5.
									if (ti2.EventosRecuperadosData.Date < Sige3AppBase.Now.Date)
									{
										ti2.EventosRecuperados = eventosRecuperados;
										ti2.EventosRecuperadosData = Sige3AppBase.Now.Date;
										ti2.Update();
									}
									else
									{
										ti2.EventosRecuperados += eventosRecuperados;
										ti2.Update();
									}
								}
							}
							#endregion
						}
						catch (Exception ee)
						{
							// Any exception rolls back, logs the exception, and returns false with
							// LogAcessoUPD unchanged.
							Sige3AppBase.Database.RollbackIfStartedByMe();
							Debug(ee.ToString(), EventLogEntryType.Error);

							data.LogAcessoTransferUPD = dados.Dados.numrecord;
							return false;
						}
						// Reached only after the loop has finished and committed, so the next
						// range starts from dataret.
						data.LogAcessoUPD = dataret;
						return true;
					}
					else
						return false;
				}
				else
				{
					// Reads cached records instead of a time range; the range is not used to
					// select records in this branch.
					ResultBIO<BStationStruct.BSLogRecordTotal> dados = ReadLogCache();
					if (dados != null)
					{
						// An empty cache read still counts as success and advances LogAcessoUPD to
						// dataret without opening a transaction.
						if (dados.Dados.numrecord == 0)
						{
							data.LogAcessoUPD = dataret;
							return true;
						}
						BLogAcessoList logAddList = new BLogAcessoList(Sige3AppBase.Database);
						Sige3AppBase.Database.StartTransactionIfStartedByMe();
						int eventosRecuperados = 0;
						DateTime dt;
						BLogAcesso logAcesso;
						BStationStruct.BSLogRecord[] logs;
						try
						{
							Debug("CheckLogAcessoV1 -> " + dados.Dados.numrecord, EventLogEntryType.Information);
							logs = new BStationStruct.BSLogRecord[dados.Dados.numrecord];
							logs = dados.Dados.record;
							for (int v = 0; v < dados.Dados.numrecord; v++)
							{
								bool grava = GravaEvento((EVENT)logs[v].event_Renamed);
								if (!grava)
									continue;

								dt = new DateTime(1970, 1, 1);
								DateTime evento = dt.AddSeconds(logs[v].eventTime);
								long aux = 0;

								Debug("BiometriaUsaVariosCartoes: " + MioApplication.Params.BiometriaUsaVariosCartoes, EventLogEntryType.Information);
								Debug("BiometriaUsaProcesso: " + MioApplication.Params.BiometriaUsaProcesso, EventLogEntryType.Information);
								if ((terminal.TipoSincronizacao == SincronizacaoTipos.CartaoID || (terminal.TipoSincronizacao == 0 && MioApplication.Params.BiometriaUsaVariosCartoes))
									&& logs[v].userID > 0)
								{
									QuabeLor.Business.Cartoes.Cartao cartao = QuabeLor.Business.Cartoes.Cartao.GetByID(logs[v].userID);
									if ((cartao != null) && (cartao.Utilizador != null))
										aux = cartao.Utilizador.UtilizadorID;
								}
								else if (((terminal.TipoSincronizacao == SincronizacaoTipos.Processo)
									|| (terminal.TipoSincronizacao == 0 && MioApplication.Params.BiometriaUsaProcesso))
									&& logs[v].userID > 0)
								{
									QuabeLor.Business.Utilizadores.Utilizador utilizador = QuabeLor.Business.Utilizadores.Utilizador.GetByProcessoTipo(logs[v].userID, 0);
									if (utilizador != null)
										aux = utilizador.UtilizadorID;
									else
									{
										QuabeLor.Business.Utilizadores.UtilizadorHistoricoProcesso up = QuabeLor.Business.Utilizadores.UtilizadorHistoricoProcesso.GetByProcesso(logs[v].userID);
										if (up != null)
											aux = up.refUtilizador;
										else
											aux = -(long)logs[v].userID;
									}
								}
								else
								{
									aux = logs[v].userID;
								}

								bool existe = _logAcessoCache.Existe(aux, evento, logs[v].event_Renamed);
								if (existe)
									continue;

								// Uses the same recovered-event rule as the other branch: an event
								// older than LogAcessoUPD plus one second counts.
								if ((evento < data.LogAcessoUPD.AddSeconds(1)))
									eventosRecuperados++;

								logAcesso = new BLogAcesso(Sige3AppBase.Database);
								// Here the row is first created with InsertTemp and then filled in
								// and saved by Update, so a failure shows up as Update returning
								// false rather than as an Insert result.
								logAcesso.InsertTemp();
								logAcesso.deleted = Deleteds.NotDeleted;
								logAcesso.refUtilizadorID = aux;
								logAcesso.TnaEvento = logs[v].tnaEvent;
								logAcesso.Data = evento;
								logAcesso.Evento = logs[v].event_Renamed;
								logAcesso.refTerminal = terminal.ID;
								logAcesso.SupremaLogID = logs[v].eventTime;
								logAcesso.IsImagem = false;
								logAcesso.TipoTerminal = (int)_tipo;
								// Duplicate handling mirrors the other branch: the record is
								// skipped with continue and no rollback.
								if (logAcesso.Update() == false)
								{
									if (logAcesso.Error == BLogAcesso.Errors.SupremaLogIDDuplicado)
									{
										Debug("BioLogAcesso_Insert | CheckLogAcessoV1 | SupremaLogID" + logAcesso.SupremaLogID + " Data Início: " + data.LogAcessoUPD.AddSeconds(1).ToString() + " | Data Fim " + dataret.ToString() + " | TerminalID: " + terminal.ID, EventLogEntryType.Error);
										continue;
									}
									Sige3AppBase.Database.RollbackIfStartedByMe();
									data.LogAcessoTransferUPD = dados.Dados.numrecord;
									return false;
								}

								if (!TransferToUser(logAcesso))
								{
									Sige3AppBase.Database.RollbackIfStartedByMe();
									data.LogAcessoTransferUPD = dados.Dados.numrecord;
									return false;
								}
								logAddList.Add(logAcesso);
							}

							data.LogAcessoTransferUPD = 0;
							Sige3AppBase.Database.CommitIfStartedByMe();

							// Cache pruning and the daily recovered counter follow the same rules
							// as in the ReadLog branch.
							_logAcessoCache.RemoveAll(p => p.Data < Sige3AppBase.Now.AddHours(-3));
							_logAcessoCache.AddRange(logAddList);
							#region EventosRecuperados
							if (eventosRecuperados > 0)
							{
								BTerminalInfo2 ti2 = BTerminalInfo2List.SelectByTerminal(terminal);
								if (ti2 != null)
								{
									if (ti2.EventosRecuperadosData.Date < Sige3AppBase.Now.Date)
									{
										ti2.EventosRecuperados = eventosRecuperados;
										ti2.EventosRecuperadosData = Sige3AppBase.Now.Date;
										ti2.Update();
									}
									else
									{
										ti2.EventosRecuperados += eventosRecuperados;
										ti2.Update();
									}
								}
							}
							#endregion
						}
						catch
						{
							// Unlike the other branch, the exception is not logged before
							// returning false.
							Sige3AppBase.Database.RollbackIfStartedByMe();
							data.LogAcessoTransferUPD = dados.Dados.numrecord;
							return false;
						}
						data.LogAcessoUPD = dataret;
						return true;
					}
					else
						return false;
				}
			}
		}

		#endregion
	}
}
