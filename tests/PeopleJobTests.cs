/*
 * Checks jobs about people against what they store: group memberships and name searches, pictures
 * imported from a folder, visitors with their escort notification, the SIGA data saved with a new
 * user, and an update run with no update address. Each test creates its own rows with unique names
 * from Tag(). Tests that depend on settings or an outside listener set them up before the job
 * runs. The visitor test starts a StandInProcess to receive the HTTP notification and waits for
 * its printed line.
 */
using System.Drawing;
using System.IO;
using QuabeLor.Business.Acessos.Acompanhados;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Images;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Acessos;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Business.Utilizadores.Visitantes;

namespace QuabeLor.Tests
{
    /// <summary>
    /// Jobs on people: groups, imported photos, visitors and the escorts' notification.
    /// </summary>
    [Collection("App")]
    public class PeopleJobTests : JobTest
    {
        /// <summary>
        /// Creates an active group of the given type with a unique name and asserts the insert
        /// succeeded.
        /// </summary>
        private static UtilizadorGrupo NewGrupo(UtilizadorGrupoTipos tipo)
        {
            var g = new UtilizadorGrupo(Db) { Nome = "Teste " + Tag(), Tipo = tipo, Ativo = true };
            Assert.True(g.Insert() > 0, g.ErrorMsg());
            return g;
        }

        [Fact]
        public void Grupos_AUsersGroupsAreHisLiveMemberships_NameSearchByGroupAndClass()
        {
            var ut = NewUser();
            // Group a is added twice and group c is added and then removed. The checks below show
            // that neither action leaves an extra or stale membership.
            UtilizadorGrupo a = NewGrupo(UtilizadorGrupoTipos.funcionario), b = NewGrupo(UtilizadorGrupoTipos.outro), c = NewGrupo(UtilizadorGrupoTipos.outro);
            ut.Grupos.AddGrupo(a);
            ut.Grupos.AddGrupo(b);
            ut.Grupos.AddGrupo(a);          // already in it: no second row
            ut.Grupos.AddGrupo(c);
            ut.Grupos.RemoveGrupo(c);

            var u = Utilizador.GetByID(ut.ID);
            // Read from a fresh copy of the user, the groups come back in the order added (a, then
            // b). Only two link rows exist, so the second add of a did nothing.
            Assert.Equal(new[] { a.ID, b.ID }, u.Grupos.Select(g => g.ID).ToArray());
            var ligacoes = new UtilizadorGruposList(Db);
            ligacoes.SelectByUtilizador(u);
            Assert.Equal(2, ligacoes.Count);

            // A class in the current school year containing the user lets the class-and-group
            // search find him below.
            var turma = new QuabeLor.Business.Turmas.Turma(Db) { Nome = "T" + Tag(), refAnoLectivo = Sige3AppBase.AnoLectivoID };
            Assert.True(turma.InsertRow() > 0);
            Assert.True(new QuabeLor.Business.Turmas.TurmaUtilizador(Db) { refTurma = turma.ID, refUtilizador = ut.ID }.Insert() > 0);
            // The case of the first word is changed so that the search has to ignore case.
            string nome = ut.Nome.Replace("Aluno ", "aluno ");    // the words, in order, any case
            Assert.Equal(new[] { ut.ID }, UtilizadorList.SelectByNomes(nome).Select(x => x.ID).ToArray());
            Assert.Equal(new[] { ut.ID }, UtilizadorList.SelectByNomesGrupo(nome, b.ID).Select(x => x.ID).ToArray());
            Assert.Equal(new[] { ut.ID }, UtilizadorList.SelectByNomesTurma(nome, turma.ID, a.ID).Select(x => x.ID).ToArray());
            // Searching by class with group c finds nothing, because the membership in c was
            // removed.
            Assert.Empty(UtilizadorList.SelectByNomesTurma(nome, turma.ID, c.ID));   // no longer in that group
        }

        [Fact]
        public void Imagens_ImportFolderStoresThePictures_GetByTipoListsThem()
        {
            // A new folder under the temp path, with a unique name so that runs do not collide.
            string dir = Path.Combine(Path.GetTempPath(), "p4img" + Tag());
            Directory.CreateDirectory(dir);
            string n1 = "logo" + Tag(), n2 = "banner" + Tag();
            // Two 300×150 bitmaps are saved as PNG and JPEG. A text file with a .jpg name is added
            // that cannot be read as a picture.
            using (var bmp = new Bitmap(300, 150)) { bmp.Save(Path.Combine(dir, n1 + ".png")); bmp.Save(Path.Combine(dir, n2 + ".jpg")); }
            File.WriteAllText(Path.Combine(dir, "estragada.jpg"), "not a picture");
            int erros = 0;
            ImagemList.ImportFolderError onErro = ex => erros++;
            // OnImportFolderError is a static event, so the handler is removed in finally.
            // Otherwise later imports would still count into this test's variable.
            ImagemList.OnImportFolderError += onErro;
            try
            {
                Assert.True(ImagemList.ImportFolder(ImageTipos.Imagens, dir));
                // ImportFolder returns true for the real folder and false for a subfolder that
                // does not exist.
                Assert.False(ImagemList.ImportFolder(ImageTipos.Imagens, Path.Combine(dir, "nenhuma")));
            }
            finally
            {
                ImagemList.OnImportFolderError -= onErro;
            }
            // Exactly one error event is counted across both calls.
            Assert.Equal(1, erros);
            var imagens = ImagemList.SelectByTipo(Db, ImageTipos.Imagens).Where(i => i.Nome == n1 || i.Nome == n2).ToList();
            Assert.Equal(2, imagens.Count);
            // Pictures stored under Imagens come back at 100×100 whatever the source size.
            Assert.All(imagens, i => Assert.Equal(new Size(100, 100), i.Image.Size));

            long id = Imagem.ImportFormFile(Path.Combine(dir, n1 + ".png"), ImageTipos.Utilizador);
            // The same 300×150 file imported as a user photo comes back at 120×140, so the stored
            // size follows the image type.
            Assert.Equal(new Size(120, 140), ImagemList.SelectByTipo(Db, ImageTipos.Utilizador).Single(i => i.ID == id).Image.Size);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Visitante_InsertedIntoTheVisitorsGroup_TheEscortsNotificationIsPosted()
        {
            // A Visitantes group is created only when none exists, since InsertVisitante puts the
            // visitor into that group.
            if (UtilizadorGrupoList.GetByTipo(Db, UtilizadorGrupoTipos.Visitantes).Count == 0)
                NewGrupo(UtilizadorGrupoTipos.Visitantes);
            var regra = new AcessoRegra(Db) { Nome = "Teste " + Tag() };
            Assert.True(regra.Insert() > 0);
            // The new access rule is made the default, so that a visitor inserted from here on can
            // get it.
            Setting("RegraAcessosDefault", regra.ID.ToString());
            string bi = "BI" + Tag();
            var visitante = new Utilizador(Db);
            var r = visitante.InsertVisitante("Rosa " + Tag(), "Empresa", bi, "Lisboa", new DateTime(2020, 1, 1), "912345678", "Rua 1", "123456789", "Lisboa", "1000", "001", "rosa@example.org");
            Assert.True(r.Ok, r.ToString());
            var v = Utilizador.GetByID(visitante.ID);
            Assert.Equal((UtilizadorTipos.visitante, bi), (v.Tipo, v.BI));
            Assert.Equal(UtilizadorGrupoTipos.Visitantes, v.Grupos.Single().Tipo);
            // A second visitor with the same ID card number is refused with JaExisteBI, however
            // different the other fields are.
            Assert.Equal(VisitanteInsertResult.Results.JaExisteBI,   // the same ID card
                new Utilizador(Db).InsertVisitante("Outra", "", bi, "", DateTime.Today, "", "", "", "", "", "", "").Result);

            var filho = NewUser();
            var tia = new QuabeLor.Business.Parentescos.Parentesco(Db) { Nome = "Tia" };
            Assert.True(tia.Insert() > 0);
            // The visitor becomes an escort of a pupil under this kinship, valid until tomorrow.
            // This is what gives the notification something to report.
            Assert.True(new AcessosAcompanhados(Db) { refParentesco = tia.ID, refUtilizadorAcompanhante = v.ID, refUtilizadorAcompanhado = filho.ID, DataValidade = Sige3AppBase.Now.AddDays(1) }.Insert() > 0);
            // The listener is started on a free loopback port, and the application is pointed at
            // the same address.
            string url = "http://127.0.0.1:" + StandInProcess.FreePort() + "/";
            using (var recetor = new StandInProcess("acompanhantes", ("EnderecoNotificacaoAcompanhantes", url)))
            {
                Setting("EnderecoNotificacaoAcompanhantes", url);
                // Post returns false for no visitor. For the escort it returns true, and the
                // listener prints the visitor's ID and name, the pupil's name and the pupil's
                // process number.
                Assert.False(NotificacaoVisitantes.Post(null));
                Assert.True(NotificacaoVisitantes.Post(v));
                recetor.WaitFor(v.ID + " " + v.Nome + " collects " + filho.Nome + " (" + filho.Processo + ")");
            }
        }

        [Fact]
        public void Insert_ANewUsersSIGADataIsSavedWithHim()
        {
            var irmao = NewUser();
            // The canteen, holiday profile and step are copied from an existing user, so the new
            // user carries the references an insert needs.
            var ut = new Utilizador(Db) { Nome = "Aluno " + Tag(), Tipo = UtilizadorTipos.funcionario, refRefeitorio = irmao.refRefeitorio, refFeriasPerfil = irmao.refFeriasPerfil };
            ut.UtilizadorAnoLectivo.refEscalao = irmao.UtilizadorAnoLectivo.refEscalao;
            string idSiga = "SIGA" + Tag();
            ut.SIGA.IDSiga = idSiga;
            Assert.True(ut.Insert() > 0, ut.ErrorMsg());
            // The null-conditional makes a missing SIGA row fail the assertion as null instead of
            // throwing.
            Assert.Equal(idSiga, QuabeLor.Business.SIGAUtilizadores.SIGAUtilizador.GetByIDUtilizador(ut.ID)?.IDSiga);
        }

        [Fact]
        public void Update_WithNoUpdateAddressInstallsNothingAndSaysSo()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", "Update.log");
            File.Delete(log);               // what this update writes, alone
            // Update returns false when no update address is configured, and the log then holds
            // the message saying so.
            Assert.False(Sige3AppBase.Instance.Update());
            Assert.Contains("Sem endereço de atualizações", File.ReadAllText(log));
        }
    }
}
