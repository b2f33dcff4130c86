/*
 * Synchronises the local school management data with the SIGA web service. It links local users to
 * SIGA user IDs and pulls balances and meal bookings in. It also pushes meal consumptions and
 * sales documents out as movements. Every call to the SIGA service goes through Post, which signs
 * the exact serialized JSON body with AutorizationKey and deserializes the reply, and the caller
 * then checks its ResponseCode. SendLog separately reports errors, pings and daily or monthly
 * totals to a log server. Progress and text messages reach callers through the Progress and
 * ShowMessage events, and the schedule task, service address, keys and movement send time are
 * static, so every instance in the process shares them.
 */
namespace QuabeLor.Partners
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Net;
    using System.Security.Authentication;
    using System.Security.Cryptography;
    using System.Text;
    using QuabeLor;
    using QuabeLor.Applications;
    using QuabeLor.BusinessLayer.Config;
    using QuabeLor.Business;
    using QuabeLor.Business.Config;
    using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
    using QuabeLor.Business.Documentos;
    using QuabeLor.Business.Entidades;
    using QuabeLor.Business.Escaloes;
    using QuabeLor.Business.Familias;
    using QuabeLor.Business.Interfaces;
    using QuabeLor.Business.Licences;
    using QuabeLor.Business.NotasFaltas;
    using QuabeLor.Business.Produtos;
    using QuabeLor.Business.Produtos.Refeicoes;
    using QuabeLor.Business.Refeicoes;
    using QuabeLor.Business.SIGADocumentoS;
    using QuabeLor.Business.SIGAUtilizadores;
    using QuabeLor.Business.TotaisConsumosSIGAs;
    using QuabeLor.Business.TotaisDocumentosSIGAs;
    using QuabeLor.Business.TotaisRefeicoess;
    using QuabeLor.Business.TotaisUtilizadoresSIGAs;
    using QuabeLor.Business.Utilizadores;
    using QuabeLor.Business.Utilizadores.Contas;
    using QuabeLor.Sige3.Business;
    using QuabeLor.Sige3.Gestor;
    using QuabeLor.Sige3.Refeicoes;
    using QuabeLor.Sige3.Refeicoes.Agendas;
    using QuabeLor.Types;
    using QuabeLor.Types.Enums2;
    using QuabeLor.WebServices.SIGA;
    using QuabeLor.Business.Salas;
    using QuabeLor.Business.Schedule;
    using QuabeLor.SIGA;
    using Newtonsoft.Json;
    using NLog;
    using QuabeLor.Partners.SIGA;
    using static QuabeLor.Sige3.Business.Sige3AppBase;

    /// <summary>
    /// Per-instance state is the ShowMessage and Progress handlers, the lazily loaded escalão cache
    /// and the two resend flags; everything else the methods rely on is static or read from
    /// settings and the database on each call.
    /// </summary>
    public class IntegracaoSIGA
    {
        private const SslProtocols _Tls12 = SslProtocols.Tls12;
        private const SecurityProtocolType Tls12 = SecurityProtocolType.Tls12;
        private static ScheduleTasks Task;

        /// <summary>
        /// A default handler is attached, so raising ShowMessage needs no null check unless every
        /// handler is removed. It writes each message to the schedule log of the current task when
        /// there is one, and always to the application log. Because Task is static, messages from
        /// every instance go to the task of the most recently constructed one.
        /// </summary>
        public event Action<string> ShowMessage = delegate (string p) {
            if (Task != null)
                ScheduleLog.Log(ScheduleLogTipo.Mensagem, Task, Task.Nome, p);
            MioApplication.Log(p);
        };

        /// <summary>
        /// Stores the task in the static field, so constructing any new instance changes the log
        /// target of existing instances as well.
        /// </summary>
        public IntegracaoSIGA(ScheduleTasks task = null)
        {
            Task = task;
        }

        /// <summary>
        /// A call with no arguments binds to this constructor rather than the optional-parameter
        /// one, and clears the shared task, so later messages go only to the application log.
        /// </summary>
        public IntegracaoSIGA()
        {
            Task = null;
        }

        /// <summary>
        /// Sends an empty entry with Ping status so the log server sees this workstation; SendLog
        /// returns failures as a result, and this method drops them.
        /// </summary>
        public void SendPing(string tipo)
        {
            SendLog(tipo, "", "", Status.Ping);
        }

        /// <summary>
        /// Collects last month's document, meal and user totals into one TotaisSiga object and
        /// posts it to the log server with Totais status. Any failure, including one inside the
        /// user association pass it starts, is swallowed, so a scheduled run never stops here.
        /// </summary>
        public void EnviaTotais()
        {
            try {
                // The first day of the current month minus one day is the last day of the previous
                // month, so January correctly yields December of the year before.
                DateTime lastMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddDays(-1);
                var totaisDocumentos = TotaisDocumentosSIGAList.SelectByMes(lastMonth.Month, lastMonth.Year);
                var totaisConsumos = TotaisConsumosSIGAList.SelectByMes(lastMonth.Month, lastMonth.Year);
                var totaisUtilizadores = TotaisUtilizadoresSIGAList.SelectByMes(lastMonth.Month, lastMonth.Year);
                // UtilizadorErros is not read from stored totals: it runs a whole
                // AssociacaoDeUtilizadores pass without remote logging and without relinking
                // linked users, and takes its error count, so building this object makes SIGA
                // requests and database writes.
                var x = new TotaisSiga() {
                    Movimentos = new TotaisMovimentos() {
                        Numero = totaisDocumentos.QuantidadeEnviados,
                        Valor = totaisDocumentos.TotalEnviados,
                        NumeroErros = totaisDocumentos.QuantidadePorEnviar
                    },
                    Refeicoes = new TotaisRefeicoes() {
                        Consumidas = totaisConsumos.ConsumosEnviadas,
                        NumeroErros = totaisConsumos.ConsumosPorEnviar,
                        Marcadas = totaisConsumos.RefeicoesMarcadas
                    },
                    Utilizadores = new TotaisUtilizadores() {
                        ContaSIGA = totaisUtilizadores.ContaSIGA,
                        UtilizadorSIGA = totaisUtilizadores.UtilizadorSIGA,
                        SaldoSIGA = totaisUtilizadores.SaldoSIGA,
                        UtilizadorErros = this.AssociacaoDeUtilizadores(false,false).Value
                    }
                };
                this.SendLog("Totais", x, "", Status.Totais);
            } catch { }
        }

        /// <summary>
        /// Returns the SIGA wallet balance, Ok with null when the user has no wallet in the
        /// relevant units, or an error. The timeout is in milliseconds; -1 keeps the default that
        /// Post applies.
        /// </summary>
        public Result<decimal?> GetSaldoByUtilizador(Utilizador utilizador, int timeout = -1)
        {
            try {
                // Users without a saved SIGA record or without a SIGA ID are rejected before any
                // request is made.
                if (utilizador == null || utilizador.SIGA == null || utilizador.SIGA.ID == 0 || string.IsNullOrEmpty(utilizador.SIGA.IDSiga)) {
                    return Result<decimal?>.Error("Sem conta SIGA");
                }
                // IDSiga is stored as text and converted to an integer for the request body.
                var response = Post<Response<BalanceResponse>>("SIGA/GetUserBalance", new UserSIGAID() { IdUserSIGA = utilizador.SIGA.IDSiga.ToInt() }, timeout);
                if (response.ResponseCode != SIGAResponseCode.SUCCESS) {
                    return Result<decimal?>.Error(response.ResponseMessage);
                }
                // A balance counts only when the unit list contains 247 or 248, the codes
                // GetFamilias assigns to the Papelaria/Reprografia and Bar/Bufete/Vending
                // families. Otherwise Ok with null is returned, which every caller stores as
                // TemWallet false and Saldo 0.
                if (!response.ResponseObject.Units.Exists(u => u == 247 || u == 248)) {
                    return Result<decimal?>.NewOk(null);
                }
                return Result<decimal?>.NewOk(response.ResponseObject.Balance);
            } catch (Exception ex) {
                // Network, HTTP and deserialization exceptions thrown by Post become an error
                // result instead of propagating.
                return Result<decimal?>.Error(ex);
            }
        }

        /// <summary>
        /// Refreshes the stored SIGA balance with a one-second request and then returns the balance
        /// read back from the database. A failed or timed-out request therefore returns the last
        /// stored value rather than an error.
        /// </summary>
        public decimal GetSaldoByUtilizadorEGuarda(Utilizador utilizador)
        {
            try {
                // The request is made before the link check below; for a user without a link
                // GetSaldoByUtilizador returns an error result without any network call.
                var result = GetSaldoByUtilizador(utilizador, 1000);
                if (utilizador.SIGA == null || utilizador.SIGA.IDSiga.ToInt() == 0)
                    return 0;
                if (result.Ok) {
                    if (result.Value != null) {
                        utilizador.SIGA.TemWallet = true;
                        utilizador.SIGA.Saldo = result.Value.GetValueOrDefault();
                    } else {
                        utilizador.SIGA.TemWallet = false;
                        utilizador.SIGA.Saldo = 0;
                    }
                    // Only a successful reply is saved; on an error result the stored Saldo and
                    // TemWallet keep their previous values.
                    utilizador.SIGA.Update();
                }
                utilizador.GetForcedCriarSIGA();
                return (decimal)Database.PropertiesProvider.SaldoSIGA(utilizador.ID);
            } catch (Exception) {
                // The exception path repeats the stored read without a new request, and a null
                // stored balance comes back as 0.
                if (utilizador == null || utilizador.SIGA == null)
                    return 0;
                utilizador.GetForcedCriarSIGA();
                var result = Database.PropertiesProvider.SaldoSIGA(utilizador.ID);
                if (result == null)
                    return 0;
                return (decimal)result;
            }
        }

        public void TesteSaldo()
        {
            var listUtilizadorSIGAs = new SIGAUtilizadorList(Database);
            listUtilizadorSIGAs.SelectAll();
            foreach (var utilizador in listUtilizadorSIGAs) {
                if (utilizador.IDSiga.ToInt() == 0)
                    continue;
                var saldo = Post<Response<BalanceResponse>>("SIGA/GetUserBalance", new UserSIGAID() { IdUserSIGA = utilizador.IDSiga.ToInt() });
                if (saldo.ResponseCode != SIGAResponseCode.SUCCESS) {
                    continue;
                }
            }
        }

        /// <summary>
        /// Links one user to SIGA by asking the service for the user's SIGA ID and writing it to
        /// the user's SIGA record. The record is written without a null check, so the user must
        /// already have one.
        /// </summary>
        public Result<string> AssociarUtilizador(Utilizador utilizador)
        {
            // A name that is a single word is refused before any request is made.
            if (!utilizador.Nome.Contains(" "))
                return Result<string>.Error("Utilizador só com um nome");
            var response = Post<Response<SIGAUser>>("SIGA/RequestUserInfo", UserInfoRequest.GetFromUtilizador(utilizador));
            if ((response.ResponseCode == SIGAResponseCode.SUCCESS || response != null) && response.ResponseObject != null && response.ResponseObject.IdUserSIGA != 0) {
                utilizador.SIGA.refUtilizador = utilizador.ID;
                utilizador.SIGA.IDSiga = response.ResponseObject.IdUserSIGA.ToString();
                // UpdateOrInsert writes the link whether the record was already stored or not; the
                // result carries the new SIGA ID as text.
                utilizador.SIGA.UpdateOrInsert();
                return Result<string>.NewOk(utilizador.SIGA.IDSiga);
            }
            return Result<string>.Error(response.ResponseMessage);
        }

        /// <summary>
        /// Receives a percentage from 0 to 100 from ReportProgress during each batch method.
        /// </summary>
        public event Action<int> Progress;
        public Result<int> AssociacaoDeUtilizadores(bool sendLog = false, bool todos = false)
        {
            try {
                var erros = 0;
                // The shared active school year is set once, if missing, before the user list is
                // read.
                if (Sige3AppBase.AnoLectivo == null)
                    Sige3AppBase.AnoLectivo = QuabeLor.Business.NotasFaltas.AnoLectivo.GetActivo();
                ShowMessage("Importação iniciada");

                var list = new UtilizadorList(Database);
                list.SelectAllByProcesso();

                int count = 0;

                // Progress is reported before the skip checks, so the percentage reaches 100 even
                // when most users are skipped.
                foreach (var utilizador in list) {
                    count = count + 1;
                    ReportProgress(list.Count, count);
                    if (utilizador.Estado == UtilizadorEstados.Inactivo) {
                        continue;
                    }
                    if (utilizador.Tipo == UtilizadorTipos.aluno && utilizador.Turmas.Count == 0) {
                        continue;
                    }
                    // A link counts as existing only when the record is saved (ID not 0) and holds
                    // a non-zero SIGA ID.
                    if (utilizador.SIGA != null && utilizador.SIGA.ID != 0 && utilizador.SIGA.IDSiga.ToInt() != 0 && !todos) {
                        continue;
                    }
                    if (utilizador.Establecimento.IDMISI == 0) {
                        ShowMessage($"{utilizador.Nome}: Em Establecimento sem identificador MISI");
                        continue;
                    }
                    var response = Post<Response<SIGAUser>>("SIGA/RequestUserInfo", UserInfoRequest.GetFromUtilizador(utilizador));
                    // A reply without an object, or with SIGA ID 0, is counted as an error and the
                    // user is skipped without any write.
                    if (!((response.ResponseCode == SIGAResponseCode.SUCCESS || response != null) && response.ResponseObject != null) || response.ResponseObject.IdUserSIGA == 0) {
                        var m = $"{utilizador.Nome}:{response.ResponseMessage}";
                        ShowMessage(m);
                        MioApplication.Log("Erro na Sincronização SIGA | JsonConvert | Utilizador NP:" + utilizador.Processo.ToString());
                        erros++;
                        continue;
                    }
                    // The transaction is opened and committed for each user, so the rollback in
                    // the catch covers at most the user in progress; users committed earlier stay
                    // linked.
                    Database.StartTransactionIfStartedByMe(true);
                    var siga = utilizador.SIGA ?? new SIGAUtilizador(Database);
                    siga.refUtilizador = utilizador.UtilizadorID;
                    siga.IDSiga = response.ResponseObject.IdUserSIGA.ToString();
                    siga.UpdateOrInsert();
                    // The balance refresh follows the same rule as GetSaldos: null means no wallet
                    // and zero balance. An error result keeps the old values and adds to the error
                    // count, but the new link is still committed.
                    if (MioApplication.SIGE.Params.Integracoes.VendeProdutosPelaContaSIGA) {
                        var result = GetSaldoByUtilizador(utilizador);
                        if (result.Ok) {
                            if (result.Value != null) {
                                siga.Saldo = result.Value.GetValueOrDefault();
                                siga.TemWallet = true;
                            } else {
                                siga.Saldo = 0;
                                siga.TemWallet = false;
                            }
                            siga.Update();
                            // The Sige-type account is ensured only after a successful balance
                            // read.
                            utilizador.EnsureContaBySectorTipo(ContaTipos.Sige);
                        } else {
                            erros++;
                        }
                    }
                    Database.CommitIfStartedByMe(true);
                    ShowMessage($"{utilizador.Nome}:Ok");
                }
                ShowMessage("Importação Terminada");
                return Result<int>.NewOk(erros);
            } catch (Exception ex) {
                // One exception ends the whole pass and returns an error; the users before it keep
                // their links.
                MioApplication.Log("Erro na Sincronização SIGA - Utilizadores" + ex.ToString(), EventLogEntryType.Error);
                Database.RollbackIfStartedByMe(true);
                if(sendLog) this.SendLog("Utilizadores", "", ex.Message, Status.Error);
                return Result<int>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Reports which local product families match SIGA units of this workstation's
        /// establishment, after first filling in missing family codes from a fixed name table. It
        /// always returns success; when the service fails, the comparison lists every family as
        /// having no matching unit.
        /// </summary>
        public Result GetFamilias()
        {
            ShowMessage("Importação iniciada");
            var establecimentoNumero = EstablecimentoList.GetPrimeiroNumero();

            // Without a MISI code there is nothing to ask the service for, so the method returns
            // success early.
            if ((MioApplication.PostoPC.Establecimento.IDMISI == 0)) {
                ShowMessage($"Estabelecimento: {MioApplication.PostoPC.Establecimento.Nome} -  Sem identificador MISI atribuido");
                ReportProgress(0, 0);
                return Result.NewOk();
            }
            var listResponses = new List<FamiliaResponseObject>();
            // Progress moves in three fixed steps: 1 of 3 gives 33, 2 of 3 gives 66 and 3 of 3
            // gives 100 percent.
            ReportProgress(3, 1);
            ShowMessage($"Estabelecimento: {MioApplication.PostoPC.Establecimento.Nome}");
            var response = Post<Response<FamiliaResponseObject[]>>("SIGA/GetUnits", new MISI() { MisiCode = MioApplication.PostoPC.Establecimento.IDMISI });
            if (response.ResponseCode != SIGAResponseCode.SUCCESS) {
                MioApplication.Log(response.ResponseMessage, EventLogEntryType.Error);
                ShowMessage(response.ResponseMessage);
            } else {
                ShowMessage("UNIDADES SIGA");
                foreach (var item in response.ResponseObject) {
                    // Only the first occurrence of each IdUnit in the reply is kept and shown.
                    if (listResponses.Find(u => u.IdUnit == item.IdUnit) == null) {
                        ShowMessage($"{item.IdUnit.ToString()} - {item.UnitName}");
                        listResponses.Add(item);
                    }
                }
            }
            ReportProgress(3, 2);
            ShowMessage("FAMÍLIAS");
            foreach (Familia familia in FamiliaList.GetAll()) {
                // Only families whose code is empty or "0" are changed. The name comparison is
                // exact and case-sensitive, so "Bar" matches but "BAR" does not. A family outside
                // the table keeps its code but is still saved.
                if (string.IsNullOrEmpty(familia.Codigo) || familia.Codigo == "0") {
                    if (familia.Nome == "Bar" || familia.Nome == "Bufete" || familia.Nome == "Vending")
                        familia.Codigo = "248";
                    if (familia.Nome == "Papelaria" || familia.Nome == "Reprografia")
                        familia.Codigo = "247";
                    if (familia.Nome == "refeições - almoço" || familia.Nome == "Refeições")
                        familia.Codigo = "2";
                    familia.Update();
                }
                // The unit number is compared as text with the family code, so a code written as
                // "0248" does not match unit 248.
                var response2 = listResponses.Find(u => u.IdUnit.ToString() == familia.Codigo);
                if (response2 == null)
                    ShowMessage($"{familia.Nome} - sem correspondencia a unidade SIGA");
                else
                    ShowMessage($"{familia.Nome} - Unidade: {response2.IdUnit.ToString()} - {response2.UnitName}");
            }
            ReportProgress(3, 3);
            ShowMessage("Importação terminada");
            return Result.NewOk();
        }

        /// <summary>
        /// Imports one day's meal bookings, booking cancellations, attendances and attendance
        /// cancellations from SIGA and applies them to local meal records, one establishment at a
        /// time. Problems with single entries are reported and skipped; only an unexpected
        /// exception makes the result an error.
        /// </summary>
        public Result GetRefeicoes(DateTime date, Establecimento estab = null, bool sendLog = false)
        {
            try {
                ShowMessage("Importação iniciada");
                var establecimentoNumero = EstablecimentoList.GetPrimeiroNumero();
                // Without an explicit establishment, this runs only on the workstation whose
                // establishment number equals EstablecimentoList.GetPrimeiroNumero(), and that one
                // workstation imports for every establishment.
                if ((MioApplication.PostoPC.Establecimento.Numero != establecimentoNumero && estab == null)) {
                    return Result.NewOk();
                }
                foreach (Establecimento e in EstablecimentoList.GetAll()) {
                    // When estab is given, only that establishment is processed; an establishment
                    // without a MISI code is skipped in every case.
                    if (estab != null && e.ID != estab.ID)
                        continue;
                    if ((e.IDMISI == 0)) {
                        continue;
                    }
                    // The time part is always midnight because date.Date is formatted; T and Z are
                    // written as literal characters.
                    var strDate = date.Date.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
                    var response = Post<Refeicoes>("SIGA/GetSchoolMeals", new GetRefeicoesParameters() { MisiCode = e.IDMISI, PickDay = strDate });
                    // This reply is checked against the raw code 1. Any other code makes the whole
                    // establishment fail for this day, and the failure is reported and skipped.
                    if (response.ResponseCode != 1) {
                        if (sendLog) this.SendLog("Refeições", "", response.ResponseMessage, Status.Error);
                        ShowMessage(response.ResponseMessage);
                        continue;
                    }
                    // total counts only booked quantities (Marcacao days) and is used for the
                    // summary message; cancellations and attendances are not included.
                    var total = 0;
                    foreach (var uMeal in response.ResponseObject.ListUserMeals) {
                        foreach (var day in uMeal.Days) {
                            if (day.PickDayType == PickDayType.Marcacao)
                                total += day.Quantity;
                        }
                    }
                    ShowMessage($"{e.Nome}, Refeicões recebidas: {total}");
                    var ok = 0;
                    var erroEsp = 0;
                    var erros = 0;
                    // erros is only the position used for progress here; ok and erroEsp are the
                    // counters shown in the summary.
                    foreach (var userMeal in response.ResponseObject.ListUserMeals) {
                        erros = erros + 1;
                        ReportProgress(response.ResponseObject.ListUserMeals.Length, erros);
                        Periodo periodo = null;

                        // IdUnit selects the meal period. Inside a switch, continue moves to the
                        // next userMeal, so breakfast or snack entries are dropped entirely when
                        // their import setting is off. Units that are not listed fall to default.
                        // There, a unit is treated as lunch only when it appears in the
                        // comma-separated SIGAUnidadesAlmoco setting: with "400, 401", unit 401
                        // matches after trimming.
                        switch (userMeal.IdUnit) {
                            case 1:
                                if (!MioApplication.SIGE.Params.Integracoes.SIGAImportaPequenoAlmoco)
                                    continue;
                                periodo = Periodo.GetByTipo(PeriodoTipos.PequenoAlmoco);
                                break;
                            case 2:
                            case 71:
                            case 350:
                            case 356:
                            case 1391:
                            case 1392:
                                periodo = Periodo.GetByTipo(PeriodoTipos.Almoco);
                                break;
                            case 3:
                                if (!MioApplication.SIGE.Params.Integracoes.SIGAImportaLanche)
                                    continue;
                                periodo = Periodo.GetByTipo(PeriodoTipos.Lanche);
                                break;
                            default:
                                var strLunchIds = MioApplication.SIGE.Params.Integracoes.SIGAUnidadesAlmoco;
                                if (!string.IsNullOrEmpty(strLunchIds)) {
                                    var lunchArray = strLunchIds.Split(',');
                                    if (Array.Exists(lunchArray, s => s.Trim().Equals(userMeal.IdUnit.ToString()))) {
                                        periodo = Periodo.GetByTipo(PeriodoTipos.Almoco);

                                    }
                                }
                                break;
                        }
                        // An unmapped unit leaves periodo null, and every day of this entry is
                        // skipped.
                        if (periodo == null) {
                            ShowMessage("Unidade de refeição não identificada ");
                            continue;
                        }
                        // The SIGA ID must map to a saved link, and the link must map to an
                        // existing user. Either miss is reported to the log server and skips all
                        // days of this entry.
                        var sigaUtilizador = SIGAUtilizador.GetByIDSiga(userMeal.IdUserSIGA.ToString());
                        if (sigaUtilizador == null) {
                            ShowMessage($"Sem ligação ao SIGA {userMeal.IdUserSIGA.ToString()}");
                            SendLog("Refeições", userMeal.IdUserSIGA.ToString(), "Sem ligação ao SIGA", Status.Error);
                            continue;
                        }
                        var utilizador = Utilizador.GetByID(sigaUtilizador.refUtilizador);
                        if (utilizador == null) {
                            ShowMessage($"Utilizador apagado, UtilizadorID: {sigaUtilizador.refUtilizador.ToString()}");
                            SendLog("Refeições", userMeal.IdUserSIGA.ToString(), "Utilizador apagado", Status.Error);
                            continue;
                        }
                        foreach (var day in userMeal.Days) {
                            // GetProduto creates a local product the first time a SIGA product ID
                            // appears, so an import can add products.
                            var produto = GetProduto(day.IdProduct, day.Product, userMeal.IdUnit);
                            // PickDay is parsed with the culture settings of the current thread.
                            var diaRefeicao = DateTime.Parse(day.PickDay);
                            dbEscalao escalao = null;
                            // Users who are not students keep their own main escalão. Students
                            // take the escalão sent for that day, which GetEscalao creates locally
                            // when it is unknown.
                            if (utilizador.Tipo != UtilizadorTipos.aluno) {
                                escalao = utilizador.EscalaoPrincipal;
                            } else {
                                escalao = GetEscalao(day.IdEchelon, day.Echelon);
                            }
                            Establecimento establecimento = null;

                            // For the "MITEZA" licence the user's own establishment and first
                            // canteen are used. Otherwise the establishment comes from the day's
                            // MISI code and the canteen from that establishment's default.
                            if (Licenca.SYSID.Trim() == "MITEZA") {
                                establecimento = utilizador.Establecimento;
                            } else {
                                establecimento = Establecimento.GetByIDMISI(day.MisiCode);
                            }

                            // A day whose establishment cannot be resolved is reported and
                            // skipped; the other days of the same entry are still processed.
                            if (establecimento == null) {
                                ShowMessage($"Falta configurar o estabelecimento com o IDMISI: {day.MisiCode.ToString()}");
                                SendLog("Refeições", day, "Falta configurar o estabelecimento com o IDMISI", Status.Error);
                                continue;
                            }
                            Refeitorio refeitorio = null;

                            if (Licenca.SYSID.Trim() == "MITEZA") {
                                // The first canteen in the user's own canteen list is used.
                                refeitorio = utilizador.Refeitorios.Refeitorios[0];
                            } else {
                                refeitorio = Refeitorio.GetByID(establecimento.refRefeitorioDefault);
                            }
                            if (refeitorio == null) {
                                ShowMessage($"Não existe refeitório configurado em: {establecimento.Nome}");
                                SendLog("Refeições", establecimento.Nome, "Não existe refeitório configurado", Status.Error);
                                continue;
                            }
                            RefeitorioList listRefeitorios;
                            // With SIGAUmRefeitorioPorAgendamento set, the agenda is tied only to
                            // the chosen canteen; otherwise a newly created agenda is linked to
                            // every canteen.
                            if (MioApplication.SIGE.Params.Integracoes.SIGAUmRefeitorioPorAgendamento) {
                                listRefeitorios = new RefeitorioList(Database);
                                listRefeitorios.Add(refeitorio);
                            } else
                                listRefeitorios = RefeitorioList.SelectAll(Database);
                            // Ensures an agenda exists for the day, product, period and the first
                            // canteen in the list before the meal record is touched.
                            var refeicaoAgenda = GetOrCreateAgenda(diaRefeicao, produto, listRefeitorios, periodo);
                            var listRefeicoes = new RefeicaoList(Database);
                            // Users without multiple meals, or entries without a quantity
                            // identifier, are matched by user, day, period, canteen and product.
                            // Otherwise the SIGA identifier IdProductQuantity selects the exact
                            // meal, so several meals on the same day stay separate.
                            if (!utilizador.RefeicoesMultiplas || day.IdProductQuantity == 0)
                                listRefeicoes.SelectRowByUtilizadorDataPeriodoRefeitorioProdutoParaAnular(utilizador.ID, diaRefeicao, periodo.ID, refeitorio.ID, produto.ID);
                            else
                                listRefeicoes.SelectRowByIndetificadorRefeicao(utilizador.ID, day.IdProductQuantity);
                            var refeicao = listRefeicoes.FirstOrDefault();
                            switch (day.PickDayType) {
                                case PickDayType.Marcacao:
                                    // An existing booking is updated only when product,
                                    // restrictions, escalão, establishment or quantity differ; a
                                    // change of canteen alone does not trigger the update. When it
                                    // does run, the Marcacao history entry is updated, or created
                                    // if missing, with the new values.
                                    if (refeicao != null) {
                                        if (refeicao.refProduto != produto.ID || refeicao.Restricoes != day.FoodRestrictions || refeicao.refEscalao != escalao.EscalaoID || refeicao.refEstabelecimento != establecimento.ID || refeicao.RefeicoesMarcadas != day.Quantity) {
                                            refeicao.RefeicoesMarcadas = day.Quantity;
                                            refeicao.refProduto = produto.ID;
                                            refeicao.Restricoes = day.FoodRestrictions;
                                            refeicao.refEscalao = escalao.EscalaoID;
                                            refeicao.refEstabelecimento = establecimento.ID;
                                            refeicao.refRefeitorio = refeitorio.ID;
                                            refeicao.Update();
                                            var historico = refeicao.GetHistorico().Find(o => o.Tipo == RefeicaoMarcacaoTipos.Marcacao);
                                            if (historico == null) {
                                                historico = new RefeicaoHistorico(Database) {
                                                    refRefeicao = refeicao.ID,
                                                    Data = DateTime.Now,
                                                    Tipo = RefeicaoMarcacaoTipos.Marcacao,
                                                    IsMulta = false
                                                };
                                            }
                                            historico.refProduto = produto.ID;
                                            historico.Quant = day.Quantity;
                                            historico.refRefeitorio = refeitorio.ID;
                                            historico.refEscalao = escalao.EscalaoID;
                                            historico.Origem = RefeicaoOrigem.Sonho;
                                            historico.UpdateOrInsert();
                                        }
                                        // The same message is shown whether the booking was
                                        // updated or nothing changed.
                                        MioApplication.Log($"Utilizador: {utilizador.Nome} | Refeição já marcada.");
                                        ShowMessage($"Utilizador: {utilizador.Nome} | Refeição já marcada.");
                                    } else {
                                        // A new booking is created without a sales document and
                                        // stores the SIGA quantity identifier, so later entries
                                        // for multiple meals can find it.
                                        var refMarcada = Refeicao.AddMarcacaoSemDocumento(utilizador, establecimento, diaRefeicao, refeitorio, periodo, produto, day.Quantity, 0, false, 0, RefeicaoOrigem.Sonho, day.FoodRestrictions, day.IdProductQuantity, escalao);
                                        if (refMarcada == null) {
                                            ShowMessage($"Utilizador: {utilizador.Nome} | Erro ao marcar Refeição.");
                                            SendLog("Refeições", day, "Erro ao marcar Refeição", Status.Error);
                                            erroEsp++;
                                        } else {
                                            ShowMessage($"Utilizador: {utilizador.Nome} | Refeição marcada.");
                                            ok++;
                                        }
                                    }
                                    break;

                                case PickDayType.AnulacaoMarcacao:
                                    // A cancellation with no matching booking is only reported; it
                                    // counts neither as ok nor as an error.
                                    if (refeicao == null) {
                                        ShowMessage($"Utilizador: {utilizador.Nome} | Sem refeição para anular.");
                                        break;
                                    }
                                    if (Refeicao.AddCancelSemDocumento(refeicao, day.Quantity, RefeicaoOrigem.Sonho) == null) {
                                        ShowMessage($"Utilizador: {utilizador.Nome} | Erro ao anular Refeição.");
                                        SendLog("Refeições", day, "Erro ao anular Refeição", Status.Error);
                                        erroEsp++;
                                    } else {
                                        ShowMessage($"Utilizador: {utilizador.Nome} | Refeição anulada.");
                                        ok++;
                                    }
                                    break;

                                // An attendance needs an existing booking. When every booked meal
                                // is already consumed, the entry counts as ok and nothing new is
                                // consumed, so importing the same day twice does not consume
                                // twice. With 1 booked and 1 consumed, nothing is added; with 2
                                // booked and 1 consumed, a consumption is added.
                                case PickDayType.Presenca:
                                    if (refeicao == null) {
                                        ShowMessage($"Utilizador: {utilizador.Nome} | Não tem Refeição marcada.");
                                        erroEsp++;
                                        break;
                                    }
                                    if (refeicao.RefeicoesMarcadas > 0 && refeicao.RefeicoesConsumidas == refeicao.RefeicoesMarcadas) {
                                        ShowMessage($"Utilizador: {utilizador.Nome} | Refeição já consumida.");
                                        ok++;
                                        break;
                                    }
                                    if (Refeicao.AddConsumo(Database, refeicao, utilizador, diaRefeicao, refeitorio, periodo, produto, day.Quantity, RefeicaoOrigem.Sonho) == null) {
                                        ShowMessage($"Utilizador: {utilizador.Nome} | Erro a registar a refeição como consumida.");
                                        erroEsp++;
                                    } else {
                                        ShowMessage($"Utilizador: {utilizador.Nome} | Refeição consumida.");
                                        ok++;
                                    }
                                    break;

                                // This case does not use the product match above. It reloads the
                                // user's meals for the day, canteen and period, keeps the consumed
                                // ones, and cancels consumption on the first. When nothing is
                                // consumed, the entry counts neither as ok nor as an error.
                                case PickDayType.AnulacaoPresenca:
                                    //Data da Refeição.
                                    listRefeicoes.SelectByUtilizadorDataRefeitorioPeriodo(utilizador, diaRefeicao, refeitorio, periodo);

                                    //Antes de procurar o produto marcado, só procuramos todas as refeições que tenham sido consumidas.
                                    listRefeicoes.Filter(p => p.RefeicoesConsumidas > 0);

                                    //Há alguma refeição consumida?
                                    if (listRefeicoes.GetTotalConsumidas() > 0) {
                                        //Anula o consumo.
                                        var terminate = GestorRefeicoes.AnulaConsumo(false, utilizador, listRefeicoes.FirstOrDefault(), day.Quantity, RefeicaoOrigem.Sonho, false);
                                        // A failed cancellation is sent to the log server with the
                                        // error message from GestorRefeicoes.
                                        if (!terminate.IsOk()) {
                                            SendLog("Refeições", day, $"Erro ao anular consumo:{terminate.GetErrorMsg()}", Status.Error);
                                            ShowMessage($"Utilizador: {utilizador.Nome} | Sem consumo para anular.");
                                            erroEsp++;
                                        } else {
                                            ShowMessage($"Utilizador: {utilizador.Nome}| Consumo anulado.");
                                            ok++;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    // ok and erroEsp are declared inside the establishment loop, so each summary
                    // line covers only that establishment.
                    ShowMessage($"{e.Nome}, Refeicoes processadas:{ok.ToString()}, Erros:{erroEsp.ToString()}");
                }
                ShowMessage("Importação Terminada");
                return Result.NewOk();
            } catch (Exception ex) {
                // An exception also ends the import for all remaining establishments.
                ShowMessage(ex.Message);
                return Result.Error(ex.Message);
            }
        }

        /// <summary>
        /// Refreshes the stored balance of every SIGA link from the service. Links whose user no
        /// longer exists are skipped; a failed balance read leaves the stored values as they were
        /// and is not counted.
        /// </summary>
        public Result GetSaldos(bool sendLog = false)
        {
            try {
                ShowMessage("Importação iniciada");
                var listUtilizadoresSIGA = new SIGAUtilizadorList(Database);
                listUtilizadoresSIGA.SelectAll();
                var totalSaldos = 0;
                var erros = 0;
                foreach (var utilizadorSIGA in listUtilizadoresSIGA) {
                    // erros is only the progress position here.
                    erros++;
                    ReportProgress(listUtilizadoresSIGA.Count, erros);
                    var utilizador = Utilizador.GetByID(utilizadorSIGA.refUtilizador);
                    if (utilizador == null)
                        continue;
                    var result = GetSaldoByUtilizador(utilizador);
                    if (result.Ok) {
                        // Each successful user update is its own transaction.
                        Database.StartTransactionIfStartedByMe(true);
                        if (result.Value != null) {
                            utilizadorSIGA.Saldo = result.Value.GetValueOrDefault();
                            utilizadorSIGA.TemWallet = true;
                            utilizadorSIGA.Update();
                            // totalSaldos counts users with a wallet and is sent as TotalSaldos
                            // when sendLog is set.
                            totalSaldos++;
                            // The Sige-type account is ensured only for users who have a wallet.
                            utilizador.EnsureContaBySectorTipo(ContaTipos.Sige);
                        } else {
                            utilizadorSIGA.Saldo = 0;
                            utilizadorSIGA.TemWallet = false;
                            utilizadorSIGA.Update();
                        }
                        Database.CommitIfStartedByMe(true);
                        if (sendLog) this.SendLog("Saldos", UserInfoRequest.GetFromUtilizador(utilizador), result.Message, Status.Error);
                    }
                    ShowMessage($"{utilizador.Nome}:Ok");
                }
                if (sendLog) this.SendLog("TotalSaldos", totalSaldos , "", Status.Totais);
                ShowMessage("Importação Terminada");
                return Result.NewOk();
            } catch (Exception ex) {
                // One exception stops the refresh for all remaining users; the users already
                // committed keep their new balances.
                Log.Debug("Saldos", ex);
                MioApplication.Log("Erro na Sincronização SIGA - Utilizadores" + ex.ToString(), EventLogEntryType.Error);
                Database.RollbackIfStartedByMe(true);
                if (sendLog) this.SendLog("Saldos", "", ex.Message, Status.Error);
                return Result.Error(ex.Message);
            }
        }

        /// <summary>
        /// Sends consumptions and consumption cancellations recorded since the last run, or since
        /// dataInicio, to SIGA as movements, one per history entry, and records each accepted one
        /// in ConsumosEnviados. The run time is then saved in the UltimoEnvioRefeicoesSIGA setting.
        /// With sendLog, certain hours also trigger a full resend of the day or of the previous
        /// month, followed by a totals report to the log server.
        /// </summary>
        public Result SendRefeicoes(DateTime? dataInicio = null, bool sendLog = false)
        {
            try {
                ShowMessage("Exportação iniciada");

                var ultimoEnvioConfig = ConfigParamList.GetByChave("UltimoEnvioRefeicoesSIGA");
                // Without the setting, the start falls back to a fixed early date, so the first
                // run reads every stored consumption.
                var ultimoEnvio = ultimoEnvioConfig != null ? ultimoEnvioConfig.Valor.ToDateTime() : new DateTime(1900, 1, 1);
                var startSendDate = dataInicio ?? ultimoEnvio;
                // The new last-run time is taken before sending, so entries written during this
                // run fall inside the next run's window.
                var newUltimoEnvio = DateTime.Now;
                var list = new RefeicaoHistoricoList(Database);
                // Only the date part of the start is used, so every run reads the whole start day
                // again.
                list.SelectConsumosAfterDate(startSendDate.Date);
                var erros = 0;
                ShowMessage($"Consumos por enviar:{list.Count.ToString()}");
                int ok = 0;

                foreach (RefeicaoHistorico historico in list) {
                    erros++;
                    ReportProgress(list.Count, erros);
                    // Meals dated before the fixed cutoff in this line are never sent.
                    if (historico.Refeicao.DataRefeicao < new DateTime(2020, 9, 1))
                        continue;
                    // Entries whose user was deleted, was never linked, or has no SIGA ID are
                    // reported with Log status and skipped.
                    if (historico.Refeicao.Utilizador == null || historico.Refeicao.Utilizador.SIGA == null || string.IsNullOrEmpty(historico.Refeicao.Utilizador.SIGA.IDSiga)) {
                        string m = "";
                        if (historico.Refeicao.Utilizador == null) {
                            m = "Utilizador apagado";
                        } else if (historico.Refeicao.Utilizador.SIGA == null) {
                            m = $"Utilizador não está no SIGA: {historico.Refeicao.Utilizador.Processo} - {historico.Refeicao.Utilizador.NomeCompleto}";
                        } else {
                            m = $"Utilizador sem ID SIGA: {historico.Refeicao.Utilizador.Processo} - {historico.Refeicao.Utilizador.NomeCompleto}";
                        }
                        ShowMessage(m);
                        this.SendLog("Consumos", historico.Refeicao.Utilizador != null ? UserInfoRequest.GetFromUtilizador(historico.Refeicao.Utilizador) : null, m, Status.Log);
                        continue;
                    }
                    var establecimento = Establecimento.GetByID(historico.Refeicao.refEstabelecimento);
                    // DocumentId and CancelDocumentId are 0 because these movements are not tied
                    // to a sales document. MovementPickType is 3 for a consumption and 4 for any
                    // other history type in the list.
                    var movement = new Movimento() {
                        IdUserSIGA = historico.Refeicao.Utilizador.SIGA.IDSiga.ToInt(),
                        SchoolMISI = establecimento.IDMISI,
                        TransactionDay = historico.Refeicao.DataRefeicao.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"),
                        DocumentId = 0,
                        MovementPickType = historico.Tipo == RefeicaoMarcacaoTipos.Consumo ? 3 : 4,
                        DocumentValue = historico.Refeicao.CustoRefeicao,
                        CancelDocumentId = 0
                    };
                    // The project ID is sent only when the configured value is positive.
                    if (MioApplication.SIGE.Params.Integracoes.SIGAProjetoID > 0) movement.IdProjectSIGA = MioApplication.SIGE.Params.Integracoes.SIGAProjetoID;


                    // The SIGA unit comes from the period: lunch 2, snack 3, breakfast 1; any
                    // other period type keeps the default 2.
                    int unidade = 2;
                    switch (historico.Refeicao.Periodo.Tipo) {
                        case PeriodoTipos.Almoco:
                            unidade = 2;
                            break;

                        case PeriodoTipos.Lanche:

                            unidade = 3;
                            break;

                        case PeriodoTipos.PequenoAlmoco:

                            unidade = 1;
                            break;
                    }
                    // Each movement has one product line, valued at the meal's cost, with the
                    // history quantity converted to decimal.
                    movement.Products.Add(new MovimentoLinha() {
                        IdUnit = unidade,
                        ProductCode = ((ItblProdutoBase)historico.Produto).Codigo,
                        ProductValue = historico.Refeicao.CustoRefeicao,
                        ProductDescription = historico.Tipo == RefeicaoMarcacaoTipos.Consumo ? "Consumo" : "Anulação consumo",
                        Quantity = (decimal)historico.Quantidade
                    });
                    var response2 = Post<Response<ConsumoResponseObject>>("SIGA/SendMovement", movement);
                    // A rejected movement is logged and skipped, and no ConsumosEnviados row is
                    // written for it.
                    if (response2.ResponseCode != SIGAResponseCode.SUCCESS) {
                        var m = $"SendRefeicoes:{response2.ResponseMessage} {System.Enum.GetName(typeof(SIGAResponseCode), response2.ResponseCode)}";
                        ShowMessage(m);
                        MioApplication.Log(m);
                        if (sendLog) this.SendLog("Consumos", UserInfoRequest.GetFromUtilizador(historico.Refeicao.Utilizador), m, Status.Error);
                        continue;
                    }
                    ok++;
                    ShowMessage($"{historico.Refeicao.Utilizador.Nome} - Ok ");
                    // Only accepted entries get a ConsumosEnviados row, stamped with the current
                    // application time.
                    var consumoEnviado = new ConsumosEnviados(Database);
                    consumoEnviado.refRefeicaoHistorico = historico.ID;
                    consumoEnviado.Data = Sige3AppBase.Now;
                    consumoEnviado.InsertRow();
                }

                // The setting is created on the first run and overwritten at the end of every run,
                // even when some movements failed.
                var parCofigEnvio = ConfigParamList.GetByChave("UltimoEnvioRefeicoesSIGA");
                if (parCofigEnvio == null) {
                    parCofigEnvio = new ConfigParam(Database);
                    parCofigEnvio.Chave = "UltimoEnvioRefeicoesSIGA";
                }
                ConfigParam parCofig = parCofigEnvio;
                parCofig.Valor = newUltimoEnvio.DateTimeToStr();
                parCofig.UpdateOrInsert();

                // The nested call made by the block below has this flag set. It returns here after
                // sending and saving the time, so it neither resends again nor writes totals.
                if (resendRefeicoes) {
                    resendRefeicoes = false;
                    return Result.NewOk();
                }

                if (sendLog) {
                    // ultimoEnvio still holds the time read at the start, so the check fires once
                    // per trigger hour. Runs at 17:55 and 18:05 cause a resend of the whole day at
                    // 18:05; a further run at 18:30 finds hour 18 already stored and does nothing
                    // extra.
                    if ((Now.Hour == 18 || Now.Hour == 21) && ultimoEnvio.Hour != Now.Hour) {
                        resendRefeicoes = true;
                        SendRefeicoes(Now.Date, true);

                        var totaisRefeicoesDia = TotaisRefeicoesDiaList.GetByDia(Now.Date);
                        var porEnviarHoje = RefeicaoHistoricoList.PorEnviarHoje();
                        var enviados = ConsumosEnviados.Enviados();
                        this.SendLog("Consumos dia", new { data = Sige3AppBase.Now, a = enviados, b = porEnviarHoje, c = totaisRefeicoesDia.Marcadas, d = totaisRefeicoesDia.Consumidas, e = totaisRefeicoesDia.Anuladas }, "", Status.Totais);
                    } else if (Now.Day == 1 && Now.Hour == 2 && ultimoEnvio.Hour != Now.Hour) {
                        // Two days before 02:00 on day 1 always falls in the previous month, and
                        // that month's first day becomes the resend start.
                        var lastMonth = Now.AddDays(-2);
                        resendRefeicoes = true;
                        SendRefeicoes(new DateTime(lastMonth.Year, lastMonth.Month, 1), true);
                        var totaisRefeicoesDia = TotaisRefeicoesDiaList.GetByMes(lastMonth);
                        var porEnviarMes = RefeicaoHistoricoList.PorEnviarMes(lastMonth);
                        var enviadosMes = ConsumosEnviados.EnviadosMes(lastMonth);
                        this.SendLog("Consumos mensal", new { data = Sige3AppBase.Now, a = enviadosMes, b = porEnviarMes, c = totaisRefeicoesDia.Marcadas, d = totaisRefeicoesDia.Consumidas, e = totaisRefeicoesDia.Anuladas }, "", Status.Totais);
                    }
                }
                // This assigns the local variable read at the start, not the static field of the
                // same name.
                ultimoEnvio = Now;
                ShowMessage("Exportação Terminada");
                // The error figure is the list size minus successes, so skipped entries and meals
                // before the cutoff are counted as errors too.
                ShowMessage($"Consumos enviados:{ok}, erros:{(list.Count - ok).ToString()}");
                return Result.NewOk();
            } catch (Exception ex) {
                ShowMessage(ex.Message);
                return Result.Error(ex.Message);
            }
        }

        /// <summary>
        /// Sends unsynchronised sales documents to SIGA as movements with their product and gift
        /// lines, marks each accepted one as synchronised, and stores the balance SIGA returns. The
        /// selection is done by SelectNaoSincronizados with the given day, or the current time, and
        /// a flag telling whether a day was passed. With sendLog, the same hourly and monthly
        /// resend rules as in SendRefeicoes apply.
        /// </summary>
        public Result SendMovimentos(bool sendLog = false, DateTime? data = null)
        {
            try {
                ShowMessage("Exportação iniciada");
                var listSIGA = new SIGADocumentoList(Database);
                listSIGA.SelectNaoSincronizados(data ?? Now, data.HasValue);

                var erroSync = 0;
                var ok = 0;
                ShowMessage($"Documentos para enviar:{listSIGA.Count.ToString()}");
                foreach (var doc in listSIGA) {
                    erroSync++;
                    ReportProgress(listSIGA.Count, erroSync);

                    // Documents without a document, a user or a SIGA link are skipped silently and
                    // stay unsynchronised.
                    if (doc.Documento == null || doc.Documento.Utilizador == null || doc.Documento.Utilizador.SIGA == null) {
                        continue;
                    }
                    var sigaDoc = doc.Documento;
                    var mov = 0;
                    // Movement type by document type: Extorno 3, RecebimentoAnulado 4,
                    // RecebimentoBalcao 5, FaturacaoDoc 1, GuiaRemessaNServ and FaturaSimplificada
                    // 2; any other type is sent as 0.
                    if (sigaDoc.TipoDocumentoTipo == TiposDocumento.Extorno) {
                        mov = 3;
                    } else if (sigaDoc.TipoDocumentoTipo == TiposDocumento.RecebimentoAnulado) {
                        mov = 4;
                    } else if (sigaDoc.TipoDocumentoTipo == TiposDocumento.RecebimentoBalcao) {
                        mov = 5;
                    } else if (sigaDoc.TipoDocumentoTipo == TiposDocumento.FaturacaoDoc) {
                        mov = 1;
                    } else if (sigaDoc.TipoDocumentoTipo == TiposDocumento.GuiaRemessaNServ || sigaDoc.TipoDocumentoTipo == TiposDocumento.FaturaSimplificada) {
                        mov = 2;
                    }
                    var movement = new Movimento() {
                        IdUserSIGA = sigaDoc.Utilizador.SIGA.IDSiga.ToInt(),
                        SchoolMISI = sigaDoc.Posto.Establecimento.IDMISI,
                        TransactionDay = sigaDoc.Data.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"),
                        DocumentId = sigaDoc.ID,
                        CancelDocumentId = 0,
                        MovementType = mov,
                        DocumentValue = sigaDoc.Total
                    };
                    if (MioApplication.SIGE.Params.Integracoes.SIGAProjetoID > 0) movement.IdProjectSIGA = MioApplication.SIGE.Params.Integracoes.SIGAProjetoID;
                    // A reversal document also carries the ID of the document it reverses.
                    if (sigaDoc.IsExtorno()) movement.CancelDocumentId = sigaDoc.refDocumentoExtorno;
                    foreach (DocumentoLinha linha in sigaDoc.Linhas) {
                        // Only product and gift lines become movement lines; every other line type
                        // is left out.
                        if (linha.Tipo != DocumentoLinhaTipos.Produto && linha.Tipo != DocumentoLinhaTipos.Oferta) {
                            continue;
                        }
                        // The line's unit comes from the product family code when that code parses
                        // to a positive integer; otherwise 250 is used. For example, "248" gives
                        // 248, while "0", "abc" or a line without a product gives 250.
                        int unit = 250;
                        if (linha.Produto != null && !string.IsNullOrEmpty(linha.Produto.Familia.Codigo)) {
                            if (int.TryParse(linha.Produto.Familia.Codigo, out int unitCode))
                                if (unitCode > 0)
                                    unit = unitCode;
                        }
                        // A product or gift line without a product is sent with no product code.
                        MovimentoLinha linhaSIGA = new MovimentoLinha() {
                            IdUnit = unit,
                            ProductCode = linha.Produto?.Codigo,
                            Quantity = (decimal)linha.Quant,
                            ProductDescription = linha.Descricao,
                            ProductValue = linha.TotalComIva,
                            UnitPrice = linha.SAFTPrecoSemIva,
                            TaxValue = linha.TotalIva,
                            TaxCode = linha.IvaTipoCodigo,
                            TaxPercentage = (decimal)linha.IvaTaxa,
                            TaxExemptionReason = linha.IvaTaxa == 0 ? linha.MotivoIva : "",
                            TaxExemptionCode = linha.IvaTaxa == 0 ? linha.MotivoCodigoIva : ""
                        };
                        // The tax exemption reason and code are filled only on zero-rate lines;
                        // every other line sends empty strings.
                        movement.Products.Add(linhaSIGA);
                    }
                    // The reply carries the user's new balance, which is stored below.
                    var response = Post<Response<ConsumoResponseObject>>("SIGA/SendMovement", movement);
                    if (response.ResponseCode != SIGAResponseCode.SUCCESS) {
                        string m = $"SendMovimentos:{response.ResponseMessage} {System.Enum.GetName(typeof(SIGAResponseCode), response.ResponseCode)}";
                        MioApplication.Log(m);
                        if (sendLog&&sigaDoc.Conta!=null&& sigaDoc.Conta.Utilizador!=null) this.SendLog("Movimentos", UserInfoRequest.GetFromUtilizador(sigaDoc.Conta.Utilizador), m, Status.Error);
                        continue;
                    }
                    // The document is marked synchronised before the balance is written, so if the
                    // balance update then throws, the accepted document is not sent again.
                    doc.DataSincronizacao = Now;
                    doc.Sincronizado = true;
                    doc.UpdateOrInsert();
                    // Any accepted document marks the user as having a wallet.
                    SIGAUtilizador utilizador = SIGAUtilizador.GetByIDUtilizador(doc.Documento.Utilizador.ID);
                    utilizador.TemWallet = true;
                    utilizador.Saldo = response.ResponseObject.Balance;
                    utilizador.Update();
                    ok++;
                    ShowMessage($"{doc.Documento.Utilizador.Nome} : {doc.Documento.Descricao} - Ok");
                }
                // As in SendRefeicoes, the nested resend call returns here so it neither recurses
                // nor writes totals.
                if (resendMovimentos) {
                    resendMovimentos = false;
                    return Result.NewOk();
                }

                if (sendLog) {
                    // ultimoEnvioMovimentos is a static field, so the once-per-hour rule holds
                    // within the running process. Its initial value is in the past, so the first
                    // run in a trigger hour fires.
                    if ((Now.Hour == 18 || Now.Hour == 21) && ultimoEnvioMovimentos.Hour != Now.Hour) {
                        resendMovimentos = true;
                        SendMovimentos(true, Now.Date);
                        this.SendLog("Movimentos dia", new { data = Sige3AppBase.Now, a = SIGADocumento.QuantidadeSyncronizadorHoje(), b = SIGADocumento.TotalSyncronizadorHoje(), c = SIGADocumento.QuantidadePorSincronizar() }, "", Status.Totais);
                    } else if (Now.Day == 1 && Now.Hour == 2 && ultimoEnvioMovimentos.Hour != Now.Hour) {
                        // Two days before 02:00 on day 1 is always in the previous month, so the
                        // resend starts at that month's first day.
                        var lastMonth = Now.AddDays(-2);
                        resendMovimentos = true;
                        SendMovimentos(true, new DateTime(lastMonth.Year, lastMonth.Month, 1));
                        this.SendLog("Movimentos mes", new { data = Sige3AppBase.Now, a = (int)Database.PropertiesProvider.SIGAMovimentosSincronizadosMes(lastMonth), b = (decimal)Database.PropertiesProvider.SIGAMovimentosSincronizadosMesTotal(lastMonth), c = (int)Database.PropertiesProvider.SIGAMovimentosNaoSincronizadosMes(lastMonth) }, "", Status.Totais);
                    }
                }

                // Updated at the end of every completed run, including runs that sent nothing.
                ultimoEnvioMovimentos = Now;
                ShowMessage($"Exportação Terminada");
                ShowMessage($"Documentos enviados:{ok}, Erros:{(listSIGA.Count - ok).ToString()}");
                return Result.NewOk();
            } catch (Exception ex) {
                ShowMessage(ex.Message);
                return Result.Error(ex.Message);
            }
        }

        /// <summary>
        /// Builds the Authorization header as the client key followed by two 32-character lowercase
        /// hex MD5 digests. One is of a fresh GUID, so each header differs; the other is of the
        /// secret key joined to the exact body text, so the body must not change after this call.
        /// </summary>
        public static string AutorizationKey(string serializedParams)
        {
            var sigaCredentials = secretKey + serializedParams;
            string nonce = Md5(Guid.NewGuid().ToString());
            string id = Md5(sigaCredentials);
            return clientKey + nonce + id;
        }

        /// <summary>
        /// Posts parameter as JSON to baseAddress plus url and deserializes the reply into R. HTTP
        /// and network failures are thrown from the stream and GetResponse calls and reach the
        /// caller's catch; a reply that deserializes to null is returned as null.
        /// </summary>
        public static R Post<R>(string url, object parameter, int timeOut = -1)
        {
            // The protocol setting is process-wide and applies to every later ServicePointManager
            // connection; the address is upper-cased, so "https" in any case matches.
            if (baseAddress.ToUpper().Contains("HTTPS")) ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            Log.Debug(url + "|" + Newtonsoft.Json.JsonConvert.SerializeObject(parameter));
            var start = DateTime.Now;
            WebRequest request = WebRequest.CreateDefault(new Uri(baseAddress + url));
            request.Method = "POST";
            request.ContentType = "application/json; charset=UTF-8";
            // The timeout is in milliseconds; -1 means the default of 180000, which is three
            // minutes.
            if (timeOut != -1)
                request.Timeout = timeOut;
            else
                request.Timeout = 180000;
            // Null properties are left out of the body. This same string is hashed for the header
            // and written to the request, so the two match.
            string serializedParams = JsonConvert.SerializeObject(parameter, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
            var autorization = AutorizationKey(serializedParams);
            request.Headers.Add("Authorization", autorization);
            Log.Debug("url: " + baseAddress + url);
            Log.Debug("body: " + serializedParams);
            // The body is written and the writer closed before GetResponse; this completes the
            // request body before the reply is read.
            var stream = request.GetRequestStream();
            TextWriter tw = new StreamWriter(stream);
            tw.Write(serializedParams);
            tw.Close();
            var responsestream = request.GetResponse().GetResponseStream();
            StreamReader sr = new StreamReader(responsestream);
            R responseObject = JsonConvert.DeserializeObject<R>(sr.ReadToEnd());
            sr.Close();
            // The duration in milliseconds and the full deserialized reply are written at debug
            // level.
            Log.Debug("Tempo de pedido > " + ((DateTime.Now - start).TotalMilliseconds).ToString() + "|" + Newtonsoft.Json.JsonConvert.SerializeObject(responseObject));
            return responseObject;
        }

        /// <summary>
        /// Posts value as JSON to the log server, with type, message, workstation name and numeric
        /// status in the query string, and returns the server's Result. Every failure comes back as
        /// an error result, never an exception, so callers can ignore it without a try block.
        /// </summary>
        public Result<long> SendLog<T>(string tipo, T value, string message, Status status)
        {
            try {
                // The receiver is the setting ServidorLogs, when an installation gives one.
                var servidor = ConfigParamList.GetByChave("ServidorLogs");
                // Trailing slashes are trimmed from a configured address so the fixed path is
                // appended after exactly one slash.
                var url = $"{(servidor == null || string.IsNullOrEmpty(servidor.Valor) ? "https://updates.quabelor.pt" : servidor.Valor.TrimEnd('/'))}/api/WSMain/AddLog?sysID={Licenca.SYSID}&tipo={tipo}&message={message}&posto={Environment.MachineName}&Status={((int)status).ToString()}";
                WebRequest request = WebRequest.CreateDefault(new Uri(url));
                request.Method = "POST";
                request.ContentType = "application/json; charset=UTF-8";
                request.Timeout = 10000;
                // Unlike Post, null properties are kept, and a null value is sent as the JSON
                // literal null.
                string serializedParams = JsonConvert.SerializeObject(value);
                var stream = request.GetRequestStream();
                TextWriter tw = new StreamWriter(stream);
                tw.Write(serializedParams);
                tw.Close();
                var responsestream = request.GetResponse().GetResponseStream();
                StreamReader sr = new StreamReader(responsestream);
                var res = JsonConvert.DeserializeObject<Result<long>>(sr.ReadToEnd());
                sr.Close();
                return res;
            } catch (Exception ex) {
                return Result<long>.Error(ex);
            }
        }

        /// <summary>
        /// Returns the local product for a SIGA product ID and creates it on first use with the
        /// code REF_SIGA followed by the ID, for example REF_SIGA57 for ID 57. A new product copies
        /// VAT, first group and plan profile from the configured ProdutoMarcacao. It takes the
        /// family whose ExternalID equals the SIGA unit, or the template's family when none
        /// matches.
        /// </summary>
        Produto GetProduto(long id, string nome, int familiaExternalID)
        {
            var uniqueId = $"REF_SIGA{id.ToString()}";
            var produto = ProdutoList.GetByCodigo(uniqueId);
            if (produto != null)
                return produto;
            Produto produtoBase = MioApplication.SIGE.Params.Integracoes.ProdutoMarcacao;
            // Without the template no product can be created, and this exception ends the whole
            // GetRefeicoes import.
            if (produtoBase == null)
                throw new Exception("Tem de preencher o parametro: Integrações > Produto Marcação");
            produto = new Produto(Database);
            produto.Descricao = nome;
            produto.Codigo = uniqueId;
            produto.DescricaoCompleta = nome;
            produto.ExternalID = id.ToString();
            produto.refIva = produtoBase.refIva;
            var familia = Familia.GetByExternalID(familiaExternalID.ToString());
            produto.refFamilia = familia != null ? familia.ID : produtoBase.refFamilia;
            if (produtoBase.Grupos.Count > 0)
                produto.AddGrupo(produtoBase.Grupos[0]);
            // Created as a consumable without stock control.
            produto.ControlaStock = false;
            produto.Tipo = ProdutoTipos.Consumivel;
            produto.refProdutoPlanoProfile = produtoBase.PlanoProfile.ID;
            long result = produto.Insert();
            // An insert failure is only logged, and the unsaved product is still returned to the
            // caller.
            if (result == 0)
                MioApplication.Log(produto.ErrorMsg(), EventLogEntryType.Error);
            return produto;
        }

        private static Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// The service address and credentials are read once, when the type is first used, so
        /// changed integration settings take effect only in a new process.
        /// </summary>
        private static string baseAddress = MioApplication.SIGE.Params.Integracoes.UrlServicoEdubox;
        private static string clientKey = MioApplication.SIGE.Params.Integracoes.ClientKey;
        private static string secretKey = MioApplication.SIGE.Params.Integracoes.ClientSecret;
        /// <summary>
        /// The start values lie far in the past, so the first hour comparison always differs.
        /// </summary>
        private static DateTime ultimoEnvio = new DateTime(2000, 1, 1);
        private static DateTime ultimoEnvioMovimentos = new DateTime(2000, 1, 1);
        /// <summary>
        /// Set only around the nested resend calls in SendRefeicoes and SendMovimentos, and reset
        /// by those nested calls.
        /// </summary>
        private bool resendRefeicoes = false;
        private bool resendMovimentos = false;

        /// <summary>
        /// Returns the MD5 digest of the UTF-8 bytes as 32 lowercase hex characters; SoapHexBinary
        /// produces uppercase hex, hence the ToLower.
        /// </summary>
        static string Md5(string par)
        {
            using (MD5 md5 = MD5.Create()) {
                byte[] hashBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(par));
                return new System.Runtime.Remoting.Metadata.W3cXsd2001.SoapHexBinary(hashBytes).ToString().ToLower();
            }
        }

        /// <summary>
        /// Converts a position to a percentage, for example 10 of 40 gives 25, and pumps the
        /// Windows Forms message loop so a window can repaint during long loops. With no Progress
        /// handler attached nothing happens, not even DoEvents.
        /// </summary>
        private void ReportProgress(int max, int current)
        {
            if (Progress != null) {
                Progress((int)((100 * (double)current) / max));
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Raises ShowMessage only while at least one handler is attached.
        /// </summary>
        void Message(string message)
        {
            if (ShowMessage != null)
                ShowMessage(message);
        }

        /// <summary>
        /// Per-instance cache of all escalões, loaded on the first GetEscalao call and extended
        /// with the ones it creates.
        /// </summary>
        EscalaoList Escaloes;

        /// <summary>
        /// Finds the local escalão for a SIGA escalão in this order: by name ignoring case, then
        /// "sem escalão" mapped to NORMAL, then by SIGAID. If all fail, it inserts a new escalão
        /// with that SIGA ID and name. A name match is preferred over an ID match.
        /// </summary>
        dbEscalao GetEscalao(int id, string nome)
        {
            if (Escaloes == null)
                Escaloes = EscalaoList.GetAll();
            var find = Escaloes.Find(e => e.Nome.ToUpper() == nome.ToUpper());
            if (find != null)
                return find;
            // This comparison is exact, while the name search above upper-cases both sides.
            if (nome == "sem escalão") {
                find = Escaloes.Find(e => e.Nome.ToUpper() == "NORMAL");
                if (find != null)
                    return find;
            }

            find = Escaloes.Find(e => e.SIGAID == id.ToString());
            if (find != null)
                return find;
            find = new dbEscalao(Database) {
                SIGAID = id.ToString(),
                Nome = nome
            };
            find.Insert();
            // Added to the cache so later days with the same escalão in this run do not insert it
            // again.
            Escaloes.Add(find);
            return find;
        }

        /// <summary>
        /// Returns the agenda for the first canteen in the list, the period, the product and the
        /// day, or creates a one-day agenda for them. The first canteen is the agenda's own; each
        /// further canteen gets a link record after the insert, because the link needs the agenda
        /// ID. The period is used as given, whatever its type.
        /// </summary>
        private RefeicaoAgenda GetOrCreateAgenda(DateTime data, Produto produto, RefeitorioList refeitorios, Periodo almoco)
        {
            var refeitorioIsPrincipal = refeitorios.FirstOrDefault();
            var list = new RefeicaoAgendaList(Database);
            list.SelectRowByRefeitorioPeriodoProdutoData(refeitorioIsPrincipal.ID, almoco.ID, produto.ID, data);
            var refAgenda = list.FirstOrDefault();
            if (refAgenda != null)
                return refAgenda;

            // A new agenda uses the default entity's establishment and the first stored meal rule,
            // so at least one rule must exist.
            refAgenda = new RefeicaoAgenda(Database) {
                Inicio = data.Date,
                Fim = data.Date,
                refPeriodo = almoco.ID,
                refCantina = refeitorioIsPrincipal.ID,
                Refeitorios = refeitorios,
                refProduto = produto.ID,
                refEstabelecimento = Establecimento.GetDefaultEntidade(),
                refRefeicaoRegra = RefeicaoRegraList.SelectAll(Database).FirstOrDefault().ID,
                refRefeitorio = refeitorioIsPrincipal.ID
            };
            refAgenda.Insert();
            // Starts at 1 because index 0 is already the agenda's own canteen.
            for (int i = 1; i < refeitorios.Count; i++) {
                var refeicaoRefeitorio = new RefeicaoAgendaRefeitorio(Database) {
                    Refeitorio = refeitorios[i],
                    refRefeicaoAgenda = refAgenda.ID
                };
                refeicaoRefeitorio.Insert();
            }
            return refAgenda;
        }
    }
}
