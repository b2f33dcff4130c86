/*
 * Runs the built host as a child process from a private copy of the test output directory, then
 * checks its start, its password handling, its shutdown and what the running server gives to
 * in-process clients. Host copies the files, reads and writes appSettings entries in the copied
 * config through its indexer, and starts the process, blocking on stdout until a marker line
 * appears. Stop then sends "stop" on stdin and collects the remaining output and the exit code.
 * Each StartTests test uses its own Host. ServerTests share the AppFixture through the "App"
 * collection and the static database of Sige3AppBase, insert their own workstations, applications,
 * entities and settings, and delete some of them in finally blocks.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using QuabeLor.Business.Config.Aplicacoes;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Data.Sige3;
using QuabeLor.Net.Frames;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Business.Applications;
using QuabeLor.Strings;
using QuabeLor.Types.Enums2;
using Xunit;

namespace QuabeLor.Tests
{
    /// <summary>
    /// The built host (host.exe beside the tests) copied into a directory of its own, so what a run
    /// writes back into host.exe.config starts from the shipped file each time.
    /// </summary>
    internal sealed class Host : IDisposable
    {
        /// <summary>
        /// A GUID in "N" format gives 32 hex digits, so concurrent Host instances get distinct
        /// directories.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "host-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set only by Start, so Stop and Run need a Start first.
        /// </summary>
        private Process process;

        public Host()
        {
            Directory.CreateDirectory(dir);
            // Copies only the top-level files of the test base directory, not its subdirectories;
            // this includes the host.exe.config that the indexer edits.
            foreach (string f in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
        }

        private string ConfigFile
        {
            get { return Path.Combine(dir, "host.exe.config"); }
        }

        private static XElement Setting(XDocument d, string key)
        {
            // First throws InvalidOperationException when no add element has the key, so reading
            // or writing a key absent from the shipped config fails the test; with duplicate keys
            // only the first one is used.
            return d.Descendants("appSettings").Elements("add").First(e => (string)e.Attribute("key") == key);
        }

        public string this[string key]
        {
            // Each read reloads the file, so a value the host wrote back during a run is seen on
            // the next read; a missing value attribute reads as null.
            get { return (string)Setting(XDocument.Load(ConfigFile), key).Attribute("value"); }
            set
            {
                // The whole file is rewritten, and this must happen before Start for the child
                // process to read the new value.
                var d = XDocument.Load(ConfigFile);
                Setting(d, key).SetAttributeValue("value", value);
                d.Save(ConfigFile);
            }
        }

        /// <summary>
        /// Starts "mono host.exe app" and reads its output up to the line that contains wait.
        /// </summary>
        public void Start(string app, string wait)
        {
            // Stdin and stdout are redirected so that Stop can send its line and read what
            // follows; stderr is not redirected, so only standard output reaches the assertions.
            process = Process.Start(new ProcessStartInfo("mono", "host.exe " + app) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            string line;
            // The loop runs on a pool task so the wait below can time out. With wait null it ends
            // at once without reading, leaving all output for Stop. It also ends when stdout
            // reaches its end, so a process that exits early lets Start return.
            var reading = System.Threading.Tasks.Task.Run(() =>
            {
                while (wait != null && (line = process.StandardOutput.ReadLine()) != null && !line.Contains(wait))
                {
                }
            });
            // A start that never gets there (a database it keeps retrying) fails the test, not the run.
            Assert.True(reading.Wait(120000), "host did not start: " + app);
        }

        /// <summary>
        /// Sends the "stop" line and waits for the end: the exit code and the rest of the output.
        /// </summary>
        public (int Code, string Output) Stop()
        {
            // Goes to the redirected stdin; the test then relies on the process exiting within the
            // timeout below.
            process.StandardInput.WriteLine("stop");
            // Reading to the end starts before WaitForExit so a full stdout pipe cannot stall the
            // child while the test waits; lines already read by Start are not in this text.
            var output = process.StandardOutput.ReadToEndAsync();
            // Waits 60000 ms; on timeout the assertion throws and Dispose kills the process.
            Assert.True(process.WaitForExit(60000), "host did not stop");
            return (process.ExitCode, output.Result);
        }

        public (int Code, string Output) Run(string app)
        {
            // A null marker makes Start return at once, so the output holds everything the host
            // printed.
            Start(app, null);
            return Stop();
        }

        public void Dispose()
        {
            // A host still running after a failed assertion is killed so that its files can be
            // deleted.
            if (process != null && !process.HasExited)
                process.Kill();
            try
            {
                // An IOException here, such as a file still in use, leaves the temporary directory
                // behind instead of changing the test's result.
                Directory.Delete(dir, true);
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>
    /// The start (host.exe as it ships) and the server.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void WebServiceApp_StartsFromItsConfig_EncryptsThePasswordOnce_PassesTheVersionCheck()
        {
            using (var host = new Host())
            {
                // Read before the first run, because the asserts expect that run to replace it in
                // the copied config.
                string plain = host["DBPassword"];
                var first = host.Run("SIGE3WebServiceApp");
                // The second run starts from this stored value and must leave it unchanged, so the
                // password is encrypted only once.
                string stored = host["DBPassword"];
                var second = host.Run("SIGE3WebServiceApp");

                Assert.True(first.Code == 0, first.Output);
                Assert.DoesNotContain(MioResources.VersaoBDIncorrecta, first.Output);
                Assert.NotEqual(plain, stored);
                Assert.True(second.Code == 0, second.Output);
                Assert.Equal(stored, host["DBPassword"]);
            }
        }

        [Fact]
        public void DatabaseError_ShowsInTheOutput_TheStartFails()
        {
            using (var host = new Host())
            {
                // A database name the server lacks makes the start's first query fail; the
                // expected line names the query and the exception type, and the exit code must be
                // 1.
                host["DBdatabase"] = "sem_base";
                var run = host.Run("SIGE3WebServiceApp");

                Assert.Contains("Error Sige3Database Sige3: SELECT NOW(3): MySqlException", run.Output);
                Assert.Equal(1, run.Code);
            }
        }
    }

    [Collection("App")]
    public class ServerTests
    {
        private readonly AppFixture app;

        /// <summary>
        /// xUnit injects the fixture shared by the "App" collection.
        /// </summary>
        public ServerTests(AppFixture app)
        {
            this.app = app;
        }

        private static Sige3Database Db
        {
            get { return Sige3AppBase.Database; }
        }

        /// <summary>
        /// A workstation of its own (name and loopback address) with a commercial manager
        /// application; its PostoAplicacao may be refused (only the first needs no licence).
        /// </summary>
        private static PostoAplicacao GestaoComercial(out Posto posto)
        {
            var r = new Random();
            // Random loopback address: second and third octets 0–255, fourth 1–254 because Next's
            // upper bound is exclusive, e.g. 127.42.7.200. The 12-hex-digit suffix keeps
            // workstation names apart.
            posto = new Posto(Db) { Nome = "T" + Guid.NewGuid().ToString("N").Substring(0, 12), IP = "127." + r.Next(256) + "." + r.Next(256) + "." + r.Next(1, 255) };
            Assert.True(posto.Insert() > 0, posto.ErrorMsg());
            var aplicacao = new Aplicacao(Db) { Nome = "Gestão comercial", Tipo = AplicacaoTipos.gestao_comercial };
            Assert.True(aplicacao.Insert() > 0);
            // Returned without Insert, so the caller decides whether the insert and its licence
            // check happen.
            return new PostoAplicacao(Db) { refPosto = posto.ID, refAplicacao = aplicacao.ID };
        }

        [Fact]
        public void Server_GivesTheClientTheConnection_RefusesConnectWithoutLicence()
        {
            // The workstation that asks: the registered commercial manager, or this test's own
            // when it is the first (the server checks the licence only for a known workstation).
            var list = new PostoAplicacaoList(Db);
            // The first workstation already registered with a commercial manager is used; only
            // when there is none does the test insert its own.
            list.SelectByTipo(AplicacaoTipos.gestao_comercial);
            Posto posto = list.Count > 0 ? list[0].Posto : null;
            if (posto == null)
                Assert.True(GestaoComercial(out posto).Insert() > 0);
            // Entities without connection data: the start selects each in turn, the server still
            // hands out this machine's connection.
            var entidades = Enumerable.Range(0, 2).Select(i => new QuabeLor.Business.Entidades.Entidade(Db) { Nome = "Escola " + Guid.NewGuid().ToString("N"), Principal = true }).ToList();
            entidades.ForEach(e => Assert.True(e.Insert() > 0));

            // The try is the body of the using, so the finally deletes the entities before Dispose
            // kills the host and removes its directory.
            using (var host = new Host())
            try
            {
                // The host's copy gets the server port from this test process's own appSettings
                // before it starts.
                host["SIGEServerPort"] = ConfigurationManager.AppSettings["SIGEServerPort"];
                // Captured before Start: the connection asserted below must carry this shipped
                // value, not anything the run writes back.
                string password = host["DBPassword"];
                host.Start("Sige3ServerApp", "AppServer:");

                var client = new Sige3AppSrvClient(app.App);
                DBConnectionStringResponse cn = client.GetDBConnectionString("Sige3");
                // The refusal must show twice: as Ok false here and as "Sem licença" in the host's
                // output.
                ConnectConnectionResponse permission = client.GetConnectPermission(posto.Nome, (int)AplicacaoTipos.gestao_comercial, 0, 0);
                // Stopping before the asserts gathers the rest of the host's output for the
                // licence check.
                var end = host.Stop();

                // The five fields are compared as two arrays, so a single mismatch reports both
                // whole.
                Assert.Equal(new[] { "Sige3", host["DBserver"], host["DBdatabase"], host["DBUserID"], password }, new[] { cn.Name, cn.Server, cn.Database, cn.UserID, cn.Password });
                Assert.False(permission.Ok);
                Assert.Contains("Sem licença", end.Output);
                Assert.True(end.Code == 0, end.Output);
            }
            finally
            {
                entidades.ForEach(e => e.Delete());
            }
        }

        [Fact]
        public void CentralBalance_TheClientSetsAndReadsItOnTheServersRemoteObject()
        {
            // The three remoting settings are saved and refreshed before the host starts; Start
            // then waits for the host to announce this same free port.
            int porta = StandInProcess.FreePort();
            QuabeLor.BusinessLayer.Config.ConfigParam.Save(null, null, "UsaRemoting", "1", false);
            QuabeLor.BusinessLayer.Config.ConfigParam.Save(null, null, "RemotingConnection", "127.0.0.1", false);
            QuabeLor.BusinessLayer.Config.ConfigParam.Save(null, null, "RemotingPorto", porta.ToString(), false);
            QuabeLor.BusinessLayer.Config.ConfigParam.Refresh();
            // A tick count as the account number gives a value earlier runs have not used.
            long conta = DateTime.UtcNow.Ticks;

            using (var host = new Host())
            {
                host["SIGEServerPort"] = ConfigurationManager.AppSettings["SIGEServerPort"];
                host.Start("Sige3ServerApp", "Sige3Remoting: " + porta);
                // Constructed only for its effect; the calls below are static.
                new QuabeLor.Business.Remoting.Sige3RemotingCliente();

                Assert.True(QuabeLor.Business.Remoting.Sige3RemotingCliente.SetSaldo(conta, 12.5m));
                // The second set on the same account replaces the first, so the read must give 20,
                // not 12.5 or their sum 32.5.
                Assert.True(QuabeLor.Business.Remoting.Sige3RemotingCliente.SetSaldo(conta, 20m));
                decimal saldo = QuabeLor.Business.Remoting.Sige3RemotingCliente.GetSaldo(conta);
                var end = host.Stop();

                // Turned off before the asserts, so a failing assert does not leave the setting at
                // "1"; the connection and port rows stay.
                QuabeLor.BusinessLayer.Config.ConfigParam.Save(null, null, "UsaRemoting", "0", false);

                // The remote object answers a balance only for an account with one central row.
                Assert.Equal(20m, saldo);
                Assert.True(QuabeLor.Business.Remoting.Sige3RemotingCliente.IsConnected, end.Output);
            }
        }

        [Fact]
        public void Setting_SavedForTheRunningApplication_IsReadBack()
        {
            string valor = Guid.NewGuid().ToString("N");
            // Saved through ConfigParam and read back through the application's Params, so both
            // paths must reach the same value.
            var p = QuabeLor.BusinessLayer.Config.ConfigParam.Save("PinSIM", valor);
            try
            {
                Assert.Equal(valor, QuabeLor.Business.MioApplication.SIGE.Params.PinSIM);
            }
            finally
            {
                p.Delete();
                QuabeLor.BusinessLayer.Config.ConfigParam.Refresh();
            }
        }

        [Fact]
        public void Setting_ByChavePosto_TheWorkstationsOwnRowOverTheInstallations()
        {
            string chave = "Teste" + Tag();
            // Two workstations: only the first gets its own row for the key.
            Posto posto = new Posto(Db) { Nome = "T" + Tag(), IP = Ip() }, outro = new Posto(Db) { Nome = "T" + Tag(), IP = Ip() };
            Assert.True(posto.Insert() > 0 && outro.Insert() > 0);
            var geral = QuabeLor.BusinessLayer.Config.ConfigParam.Save(null, null, chave, "geral", false);
            var doPosto = QuabeLor.BusinessLayer.Config.ConfigParam.Save(null, posto, chave, "posto", false);
            try
            {
                // The same key is asked for each workstation: the one with its own row gets
                // "posto", the other falls back to the general row "geral".
                Assert.Equal(("posto", "geral"), (QuabeLor.BusinessLayer.Config.ConfigParamList.GetByChavePosto(chave, posto.ID).Valor, QuabeLor.BusinessLayer.Config.ConfigParamList.GetByChavePosto(chave, outro.ID).Valor));
            }
            finally
            {
                doPosto.Delete();
                geral.Delete();
                QuabeLor.BusinessLayer.Config.ConfigParam.Refresh();
            }
        }

        [Fact]
        public void DatabaseTrace_ClosedAfterTheProcessEndClosedItsFile_DoesNotThrow()
        {
            // At the process's end the trace's file may be finalized before the application, whose
            // finalizer closes the trace.
            var log = StoredProcedureExecutionLog.Instance;
            log.Debug("trace");
            ((StreamWriter)typeof(StoredProcedureExecutionLog).GetField("_writer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(log)).BaseStream.Dispose();
            log.Close();
            // A second Close must not throw either.
            log.Close();
        }

        [Fact]
        public void PostoAplicacao_OnlyTheFirstCommercialManagerGoesWithoutLicence()
        {
            Posto posto;
            var first = GestaoComercial(out posto);
            // The first insert may be refused with LicencaFail when another commercial manager
            // already exists in the database; either outcome is accepted.
            Assert.True(first.Insert() > 0 || first.Error == PostoAplicacao.Errors.LicencaFail);
            var second = GestaoComercial(out posto);
            // A refused insert returns 0 and leaves the reason in Error.
            Assert.Equal(0, second.Insert());
            Assert.Equal(PostoAplicacao.Errors.LicencaFail, second.Error);
        }
    }
}
