/*
 * Exercises the BioV2 terminal driver, the terminal transfer queue and the access-rule helpers
 * against a device reached over the loopback address on a free port. Terminal creates a location,
 * a point with an all-day timetable, a terminal row and a connected BioV2. Pessoa adds a user,
 * Enrol pushes that user to the device, and SupremaAPI.Apresentar presents an identifier at the
 * device so that events appear in its log. Each test builds its own rows with random keys and
 * deletes none of them, so assertions query only by the test's own terminal, user or profile IDs.
 */
using QuabeLor.Business.Acessos;
using QuabeLor.Business.Biometria;
using QuabeLor.Business.Biometria.ActivitySync;
using QuabeLor.Business.Biometria.enums;
using QuabeLor.Business.Biometria.Terminais;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data.Sige3;
using QuabeLor.Hardware;

namespace QuabeLor.Tests
{
    /// <summary>
    /// Biometric terminals (BioStar 2) driven through BioV2 against the device stand-in
    /// (stubs/Suprema): each test puts a terminal of its own at a fresh address on a door of its own.
    /// </summary>
    [Collection("App")]
    public class TerminalJobTests
    {
        private static Sige3Database Db { get { return Sige3AppBase.Database; } }
        /// <summary>
        /// Ten hex digits from a GUID, appended to every name so rows from different tests do not
        /// clash.
        /// </summary>
        private static string Key() { return Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>A timetable open every day from inicio to fim (hours).</summary>
        private static AcessoRegraTimeProfile Horario(int inicio, int fim)
        {
            var tp = new AcessoRegraTimeProfile(Db) { Nome = "H" + Key() };
            Assert.True(tp.Insert() > 0);
            // One time row with all seven day flags set, from inicio to fim on a fixed date;
            // Horario(8, 12), for example, gives 08:00 to 12:00.
            Assert.True(new AcessoRegraTime(Db) { refAcessoTimeProfile = tp.ID, HoraInicio = new DateTime(2000, 1, 1, inicio, 0, 0), HoraFim = new DateTime(2000, 1, 1, fim, 0, 0),
                DowDom = true, DowSeg = true, DowTer = true, DowQua = true, DowQui = true, DowSex = true, DowSab = true }.Insert() > 0);
            return tp;
        }

        /// <summary>A door (local, point) with a terminal on it, connected.</summary>
        private static BioV2 Terminal(out BTerminal t, CanCardModes modo = CanCardModes.AccessControl)
        {
            string k = Key();
            var local = new AcessoLocal(Db) { Nome = "L" + k };
            Assert.True(local.Insert() > 0);
            // Horario(0, 23) gives the point a timetable from 00:00 to 23:00 every day.
            var ponto = new AcessoPonto(Db) { Nome = "P" + k, refAcessoLocal = local.ID, refAcessoRegraTimeProfile = Horario(0, 23).ID };
            Assert.True(ponto.Insert() > 0);
            // Each terminal gets its own free port, so every test has its own device address.
            t = new BTerminal(Db) { Nome = "T" + k, IP = "127.0.0.1", Porto = StandInProcess.FreePort(), Tipo = BioTerminalTipos.BIOSTATION_2,
                Modo = modo, TipoSincronizacao = SincronizacaoTipos.Default, refAcessoPonto = ponto.ID };
            Assert.True(t.Insert() > 0);
            var bio = new BioV2(t.IP, t.Porto, t.Tipo);
            // A failed connection fails the test here, before any device call below.
            Assert.True(bio.Connect(Sige3AppBase.Now).Ok);
            return bio;
        }

        private static Utilizador Pessoa()
        {
            var ut = new Utilizador(Db) { Nome = "U" + Key(), Tipo = UtilizadorTipos.aluno, Sexo = Sexos.Masculino };
            Assert.True(ut.InsertRow() > 0);
            return ut;
        }

        private static ResultBIO<UtilizadorTerminal> Enrol(BioV2 bio, BTerminal t, Utilizador ut)
        {
            // The user's ID is passed as the uint device ID, valid from today for one year, with a
            // normal card type, an empty card list, an empty ushort array and 0.
            return bio.GetDataToEnroll(t, ut, (uint)ut.ID, Sige3AppBase.Now.Date, Sige3AppBase.Now.Date.AddYears(1), BEntryStruct.CardType.NORMAL_CARD, new CartaoList(Db), new ushort[0], 0);
        }

        [Fact]
        public void CheckLogAcesso_StoresTheTerminalsEventsAndPassagesOnce_AnUnknownFingerIsAnInvalidPassage()
        {
            BTerminal t;
            BioV2 bio = Terminal(out t);
            Utilizador a = Pessoa(), b = Pessoa();
            Assert.True(Enrol(bio, t, a).Ok);
            Assert.True(Enrol(bio, t, b).Ok);
            // An enrolled identifier is accepted and an unknown one refused; the log count below
            // includes both presentations.
            Assert.True(SupremaAPI.Apresentar(t.IP, (ushort)t.Porto, a.ID.ToString()));
            Assert.False(SupremaAPI.Apresentar(t.IP, (ushort)t.Porto, "999999999"));

            var marcas = CreateUpdates.GetForcedDataActualizacoes(t.ID);
            // Moves the last-read mark 10 minutes back so the read window covers the events just
            // made.
            marcas.LogAcessoUPD = Sige3AppBase.Now.AddMinutes(-10);
            Assert.True(bio.CheckLogAcesso(marcas, t, false, Sige3AppBase.Now.AddSeconds(5)));

            var logs = new BLogAcessoList(Db);
            logs.SelectRowByTerminalLast2000(t.ID);
            // Four events, which in log-ID order belong to a, b, a and 0, the last being the
            // unknown identifier.
            Assert.Equal(4, logs.Count);
            Assert.Equal(new[] { a.ID, b.ID, a.ID, 0L }, logs.OrderBy(l => l.SupremaLogID).Select(l => l.refUtilizadorID));
            var passagens = new UtilizadorAcessoList(Db);
            passagens.SelectRowByUtilizadorLast10(a.ID);
            // Only one of a's events becomes a passage, valid, at the terminal's point.
            Assert.Single(passagens);
            Assert.Equal((t.refAcessoPonto, AccessValidation.Valido), (passagens[0].refPontoAcesso, passagens[0].TipoAcesso));

            marcas.LogAcessoUPD = Sige3AppBase.Now.AddMinutes(-10);
            // A second read over the same window must add no rows, so the count stays 4.
            Assert.True(bio.CheckLogAcesso(marcas, t, false, Sige3AppBase.Now.AddSeconds(5)));
            logs.SelectRowByTerminalLast2000(t.ID);
            Assert.Equal(4, logs.Count);
        }

        [Fact]
        public void VerifyLogAcesso_AnEventWhoseLogIdIsAlreadyStoredLeavesNoTransactionOpen()
        {
            BTerminal t;
            BioV2 bio = Terminal(out t);
            Utilizador a = Pessoa();
            // Log ID 1 is stored in advance for this terminal, so the device's event meets an ID
            // that already exists.
            Assert.True(new BLogAcesso(Db) { refUtilizadorID = a.ID, refTerminal = t.ID, SupremaLogID = 1, Data = Sige3AppBase.Now.AddDays(-1) }.Insert() > 0);
            Assert.True(Enrol(bio, t, a).Ok);
            Assert.True(SupremaAPI.Apresentar(t.IP, (ushort)t.Porto, a.ID.ToString()));

            bio.VerifyLogAcesso(Sige3AppBase.Now.AddMinutes(-10), Sige3AppBase.Now.AddSeconds(5), t);
            // The transaction state is checked right after the call, and an open transaction is
            // rolled back before the assert so the shared database is not left in it.
            bool aberta = Db.IsInTransaction;
            if (aberta)
                Db.Rollback();
            Assert.False(aberta);
            var logs = new BLogAcessoList(Db);
            logs.SelectRowByTerminalLast2000(t.ID);
            // Only the stored ID 1 and a new ID 2 remain for the terminal.
            Assert.Equal(new[] { 1L, 2L }, logs.Select(l => l.SupremaLogID).OrderBy(x => x));
        }

        [Fact]
        public void Terminal_ConnectsSetsTheClockOpensItsDoorAndRecordsItsInfo_AnUnknownDoorOrAddressIsRefused()
        {
            BTerminal t;
            BioV2 bio = Terminal(out t);
            // An empty address with port 1 must fail to connect.
            Assert.False(new BioV2("", 1, BioTerminalTipos.BIOSTATION_2).Connect(Sige3AppBase.Now).Ok);
            DateTime hora = new DateTime(2030, 5, 6, 7, 8, 9);
            Assert.True(bio.SetTime(hora).Ok);
            // Allows up to 5 s between the set and the read; a clock read earlier than hora fails.
            Assert.InRange((bio.GetTime() - hora).TotalSeconds, 0, 5);
            Assert.True(bio.SetDoor(t).Ok);
            Assert.True(bio.StatusDoor(1, true).Ok);
            // Door 1 alone succeeds above, but the list that also holds 7 must fail.
            Assert.False(bio.StatusDoor(new System.Collections.Generic.List<int> { 1, 7 }, false).Ok);
            Assert.True(Enrol(bio, t, Pessoa()).Ok);
            Assert.True(bio.RegistarTerminalInfoEnviado(t).Ok);
            // One user enrolled and marked as sent; the info is queried twice, once for each
            // field.
            Assert.Equal((1, 1), (BTerminalInfo2List.SelectByTerminal(t).NumUtilizadores, BTerminalInfo2List.SelectByTerminal(t).Enviado));
            Assert.True(bio.DisConnect().Ok);
            Assert.True(bio.Connect(Sige3AppBase.Now).Ok);
            // Reset runs on the reconnected device.
            Assert.True(bio.Reset().Ok);
        }

        [Fact]
        public void GetByTerminalTipo_GivesTheTerminalsPendingJobsOfThatType()
        {
            BTerminal t;
            Terminal(out t);
            // Queues a reset job and a communication job; asking for CheckLigacao must return
            // exactly one job of that type.
            Assert.True(BTerminalTransfer.AddReset(t.ID));
            Assert.True(BTerminalTransfer.AddComunications(t.ID));
            Assert.Equal(TransferTipos.CheckLigacao, Assert.Single(BTerminalTransferList.GetByTerminalTipo(t, TransferTipos.CheckLigacao)).Tipo);
        }

        [Fact]
        public void BTerminalTransferList_RemovingFromACloneLeavesTheOriginal()
        {
            var fila = new BTerminalTransferList(Db) { new BTerminalTransfer(Db), new BTerminalTransfer(Db) };
            CloneLeavesTheOriginal(fila, fila.Clone);
        }

        [Fact]
        public void Users_EnrolOnceEachSyncQueuesTheMissingAndTheStaleAndRemoveDropsThem()
        {
            BTerminal t;
            BioV2 bio = Terminal(out t);
            Utilizador a = Pessoa(), b = Pessoa(), c = Pessoa();
            var marcas = CreateUpdates.GetForcedDataActualizacoes(t.ID);
            marcas.UtilizadorUPD = Sige3AppBase.Now.AddSeconds(-1);
            // Only a gets a face row, so after enrolment a reports one face and b none.
            Assert.True(new BUtilizadorFace(Db) { refUtilizador = a.ID, FaceNumOfTemplates = 1, FaceImageLen = 9, FaceImageData = new byte[16384], FaceTemplateData = new byte[90240] }.Insert() > 0);
            // a is enrolled twice; each user must still have one info row.
            foreach (Utilizador ut in new[] { a, b, a })
            {
                var r = Enrol(bio, t, ut);
                Assert.True(r.Ok);
                Assert.True(bio.RegistarInfoEnviado(r.Dados, t, ut, "ok").Ok);
            }
            var infos = BUtilizadorTerminalInfoList.SelectByTerminal(t);
            // Expected (ID, Enviado, NumCaras): a (1, 1), b (1, 0), c (0, 0).
            Assert.Equal(new[] { (a.ID, 1, 1), (b.ID, 1, 0), (c.ID, 0, 0) }, infos.Select(i => (i.refUtilizador, i.Enviado, i.NumCaras)).OrderBy(x => x.Item1));

            var sige = new UtilizadorList(Db) { a, c };
            // The system's list holds a and c. b is on the device but not in the list and is
            // queued for deletion; c is in the list but was never enrolled and is queued as
            // validated; a needs nothing.
            Assert.True(bio.RefreshUsersTerminalAcessos(t, sige).Ok);
            var fila = new BTerminalTransferList(Db);
            fila.SelectAllRowByTerminal(t.ID, 100);
            // Normal jobs are filtered out before comparing.
            Assert.Equal(new[] { (b.ID, TransferTipos.ApagarUtilizador), (c.ID, TransferTipos.NormalAccessGroupValidado) },
                fila.Where(x => x.Tipo != TransferTipos.Normal).Select(x => (x.refutilizador, x.Tipo)).OrderBy(x => x.Item1));

            Assert.True(bio.RemoveUser((uint)b.ID).Ok);
            // Removing b a second time fails because it is gone; a is the only user left, so the
            // count is 1.
            Assert.False(bio.RemoveUser((uint)b.ID).Ok);
            Assert.Equal(1, bio.GetNumOfUserBEPlus().Dados);

            // Card number c.ID + 800000, e.g. 800123 for ID 123; the check since UtilizadorUPD
            // must include c and neither a nor b.
            Assert.True(new Cartao(Db) { refUtilizador = c.ID, CardNumber = c.ID + 800000 }.InsertRow() > 0);
            var enviar = CreateUpdates.CheckUsersTerminal(t, false, marcas, Sige3AppBase.Now.AddSeconds(1), false);
            Assert.Contains(enviar, u => u.ID == c.ID);
            Assert.DoesNotContain(enviar, u => u.ID == a.ID || u.ID == b.ID);
        }

        [Fact]
        public void AccessConfiguration_EveryRuleOfTheDoorBecomesAGroupOnTheTerminalAndHolidaysKeepTheirDays()
        {
            BTerminal t;
            BioV2 bio = Terminal(out t, CanCardModes.Secured);
            var regras = new[] { Regra(t, 8, 12), Regra(t, 14, 18) };
            // The access level cannot be set before SetDoor and SetAccessSchedule; in the order
            // door, schedule, level, group, each call succeeds.
            Assert.False(bio.SetAccessLevel(t).Ok);
            Assert.True(bio.SetDoor(t).Ok);
            Assert.True(bio.SetAccessSchedule(t).Ok);
            Assert.True(bio.SetAccessLevel(t).Ok);
            Assert.True(bio.SetAccessGroup(t).Ok);
            // The device's group IDs, sorted, equal the TerminalID of each rule.
            Assert.Equal(regras.Select(r => r.TerminalID), bio.GetAccessGroup().Dados.OrderBy(x => x));
            // Each rule's first profile maps to its own level on the terminal, so the two level
            // IDs must differ.
            var niveis = regras.Select(r => AcessoRegraProfilesTranslationList.GetByAcessoRegraProfiles(r.Profiles[0]).refTerminalID).ToList();
            Assert.NotEqual(niveis[0], niveis[1]);
            CreateUpdates.RefreshScheduleTerminal(t.ID);
            // Running the refresh twice must still leave exactly one timetable in each schedule.
            CreateUpdates.RefreshScheduleTerminal(t.ID);
            var horarios = BScheduleList.GetByTerminalTipo(t.ID, 0);
            Assert.NotEmpty(horarios);
            Assert.All(horarios, h => Assert.Single(h.Horarios));

            var perfil = new BPerfilFeriado(Db) { Nome = "F" + Key() };
            Assert.True(perfil.Insert() > 0);
            var dias = new[] { new DateTime(2031, 12, 25), new DateTime(2032, 1, 1) };
            // The window runs from one second before the inserts to one second after, and the
            // result is filtered to this profile, giving the two holidays.
            DateTime desde = Sige3AppBase.Now.AddSeconds(-1);
            foreach (DateTime d in dias)
                Assert.True(new BFeriado(Db) { Nome = "F", Data = d, refPerfilFeriado = perfil.ID }.Insert() > 0);
            var feriados = BFeriadoList.SelectByDate(Db, desde, Sige3AppBase.Now.AddSeconds(1)).FindAll(f => f.refPerfilFeriado == perfil.ID);
            // Built by hand: ID from the profile, count from the list, and dates as Unix
            // timestamps in list order.
            var grupo = SupremaUtil.AllocateStructure<BS2HolidayGroup>();
            grupo.id = (uint)perfil.ID;
            grupo.numHolidays = (byte)feriados.Count;
            for (int i = 0; i < feriados.Count; i++)
                grupo.holidays[i].date = (uint)SupremaUtil.ConvertToUnixTimestamp(feriados[i].Data);
            Assert.True(bio.AddHoliday(grupo).Ok);

            // Reads back through a separate context and connection; a result of 1 from
            // BS2_GetAllHolidayGroup is asserted.
            IntPtr ctx = SupremaAPI.BS2_AllocateContext();
            uint id;
            SupremaAPI.BS2_Initialize(ctx);
            SupremaAPI.BS2_ConnectDeviceViaIP(ctx, System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(t.IP), (ushort)t.Porto, out id);
            IntPtr p;
            uint n;
            Assert.Equal(1, SupremaAPI.BS2_GetAllHolidayGroup(ctx, id, out p, out n));
            var lido = (BS2HolidayGroup)System.Runtime.InteropServices.Marshal.PtrToStructure(p, typeof(BS2HolidayGroup));
            // Only the first numHolidays entries are converted back from timestamps and compared,
            // in order, with the two dates.
            Assert.Equal(dias, lido.holidays.Take(lido.numHolidays).Select(h => SupremaUtil.ConvertFromUnixTimestamp(h.date)));
            SupremaAPI.BS2_ReleaseContext(ctx);
        }

        /// <summary>A rule with a profile on the terminal's point, open from inicio to fim.</summary>
        private static AcessoRegra Regra(BTerminal t, int inicio, int fim)
        {
            var r = new AcessoRegra(Db) { Nome = "R" + Key() };
            Assert.True(r.Insert() > 0);
            // The profile ties the rule to the terminal's point with its own timetable; re-reading
            // by ID returns the rule with its Profiles used above.
            Assert.True(new AcessoRegraProfiles(Db) { refAcessoRegra = r.ID, refAcessoPonto = t.refAcessoPonto, refAcessoRegraTimeProfile = Horario(inicio, fim).ID }.Insert() > 0);
            return AcessoRegra.GetByID(Db, r.ID);
        }

        [Fact]
        public void LogCreateOrUpdate_QueuesAUserForTheTerminalsOfANewRule_AChangeTheTerminalsDontHoldQueuesNothing()
        {
            BTerminal t;
            Terminal(out t);
            AcessoRegra regra = Regra(t, 8, 18);
            Utilizador ut = Pessoa();
            var link = new AcessoRegraUtilizador(Db) { refAcessoRegra = regra.ID, refUtilizador = ut.ID };
            // Inserting the link is all that happens here, yet a Normal, not-yet-transferred job
            // for the user must appear in the terminal's queue.
            Assert.True(link.Insert() > 0);

            var fila = new BTerminalTransferList(Db);
            fila.SelectAllRowByTerminal(t.ID, 100);
            Assert.Contains(fila, x => x.refutilizador == ut.ID && x.Tipo == TransferTipos.Normal && x.Transferido == BioTransferStatus.NaoTransferido);
            var info = BUtilizadorTerminalInfoList.SelectByUtilizadorTerminal(Db, ut, t);
            // The info row must show not sent and a valid access group.
            Assert.Equal((0, true), (info.Enviado, info.GrupoAcessoValido));

            int antes = fila.Count;
            var igual = (AcessoRegraUtilizador)link.Clone();
            // Only Ordem differs between the old and new link, and the queue size must stay the
            // same.
            igual.Ordem = link.Ordem + 1;
            Assert.True(RegistoTerminalTransferHelper.LogCreateOrUpdate(link, igual).IsOk);
            fila.SelectAllRowByTerminal(t.ID, 100);
            Assert.Equal(antes, fila.Count);

            // A fresh copy from the database, without a fingerprint, is the old state; ut with
            // three fingerprint bytes is the new state, which must add one job.
            Utilizador semDedo = Utilizador.GetByID(ut.ID);
            Assert.Null(semDedo.FingerPrint);
            ut.FingerPrint = new byte[] { 1, 2, 3 };
            Assert.True(RegistoTerminalTransferHelper.LogCreateOrUpdate(semDedo, ut).IsOk);
            fila.SelectAllRowByTerminal(t.ID, 100);
            Assert.Equal(antes + 1, fila.Count);
        }
    }
}
