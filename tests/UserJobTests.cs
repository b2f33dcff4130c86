/*
 * Tests that drive the started application's business objects against its database, each building
 * its own users, cards, operators, plans and products through helpers such as NewUser, Operador,
 * Setting, Station, Tag and Undo. They cover card assignment and release, PIN and password login,
 * permission loading, account balances and paying-account choice, web login blocking, data
 * anonymisation, plan balance adjustment, points and operator alerts. Several tests change static
 * application state (the signed-in operator, the loaded permissions, the current entity) and put
 * it back in finally blocks or through Undo. The xUnit "App" collection keeps these tests from
 * running in parallel with others in it.
 */
using QuabeLor.Business;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Business.Config.RedeSIGE.RedesCan;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.ProfileActions;
using QuabeLor.Business.Profiles;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Utils;

namespace QuabeLor.Tests
{
    /// <summary>
    /// Users, cards, accounts, operators: its jobs through the started application's own calls,
    /// on users, cards and operators each test creates.
    /// </summary>
    [Collection("App")]
    public class UserJobTests : JobTest
    {
        /// <summary>A card of the kind for the user, numbered (6 digits) from both.</summary>
        private static Cartao NewCard(Utilizador ut, int tipo)
        {
            // The number is the kind times 100000 plus the last five digits of the user ID. For
            // example, kind 2 and user ID 1234567 give 200000 + 34567 = 234567.
            return new Cartao(Db) { CardNumber = tipo * 100000 + ut.ID % 100000, TipoAsInt = tipo };
        }

        /// <summary>
        /// Reloads a card by its ID so the assertions see the stored row rather than the in-memory
        /// instance. The test fails here when no row is found.
        /// </summary>
        private static Cartao Read(long id)
        {
            var c = new Cartao(Db);
            Assert.True(c.Select(id));
            return c;
        }

        [Fact]
        public void Cartao_AtribuirReplacementBlocksTheCard_LibertarGivesItBack()
        {
            // Base-class set-up, called before any card of kind 1 or 2 is made.
            TiposCartao();
            Operador();                                 // the operator a card's history records
            // Replacement cards get a validity of 3 days, and the second setting is expected to
            // make that validity active, as checked through ValidadeActiva below.
            Setting("PorteiroSubstituicaoValidadeDias", "3");
            Setting("PorteiroSubstituicaoValidadeInactiva", "True");
            var ut = NewUser();
            Cartao normal = NewCard(ut, 1), subst = NewCard(ut, 2);
            // The normal card is assigned first, so that assigning the replacement afterwards is
            // what blocks it.
            Assert.True(normal.Atribuir(ut), normal.ErrorMsg());
            Assert.True(subst.Atribuir(ut), subst.ErrorMsg());

            Assert.Equal(CartaoEstados.Bloqueado, Read(normal.ID).Estado);
            var s = Read(subst.ID);
            Assert.Equal((ut.ID, CartaoEstados.Activo, true), (s.refUtilizador, s.Estado, s.ValidadeActiva));
            // The expiry is the last second of the second day after today. For example, today at
            // 00:00 plus 3 days minus 1 second is 23:59:59 two days on.
            Assert.Equal(Sige3AppBase.Now.Date.AddDays(3).AddSeconds(-1), s.DataValidade);
            Assert.Equal(subst.ID, Cartao.GetValidByNumber(subst.CardNumber.ToString()).ID);
            var hist = new CartaoHistoricoList(Db);
            hist.SelectRowByUtilizador(ut.ID);
            // The two assignments are expected to leave three history rows for the user.
            Assert.Equal(3, hist.Count);

            // After the release, the normal card is expected to return to Activo for the same
            // user.
            Assert.True(subst.Libertar());
            Assert.True(Read(subst.ID).Libertar());                      // a card with no owner is freed again
            Assert.Equal(0, Read(subst.ID).refUtilizador);
            Assert.Equal((ut.ID, CartaoEstados.Activo), (Read(normal.ID).refUtilizador, Read(normal.ID).Estado));
            // A released card no longer resolves as a valid card by its number.
            Assert.Null(Cartao.GetValidByNumber(subst.CardNumber.ToString()));
        }

        [Fact]
        public void Cartao_ActiveNumberIsUnique_ExpiredCardIsNotValid()
        {
            TiposCartao();
            Operador();
            Utilizador ut = NewUser(), outro = NewUser();
            var a = NewCard(ut, 1);
            Assert.True(a.Atribuir(ut));
            // A second card carrying the same number as the active card a.
            var twin = new Cartao(Db) { CardNumber = a.CardNumber, TipoAsInt = 1 };
            Assert.False(twin.Atribuir(NewUser()));
            // The refusal is reported through Error, not by an exception.
            Assert.Equal(Cartao.Errors.CardNumberNotUnic, twin.Error);

            var old = NewCard(outro, 1);
            // The expiry is set before assignment. Atribuir still succeeds, but the card never
            // counts as valid.
            old.DataValidade = Sige3AppBase.Now.AddDays(-1);
            Assert.True(old.Atribuir(outro));
            Assert.Null(Cartao.GetValidByNumber(old.CardNumber.ToString()));
            Assert.Equal(a.ID, Cartao.GetValidByNumber(a.CardNumber.ToString()).ID);
            // Stored with Insert rather than Atribuir, already Bloqueado, so it shares a's number
            // without the uniqueness refusal above.
            var bloqueado = new Cartao(Db) { CardNumber = a.CardNumber, TipoAsInt = 1, Estado = CartaoEstados.Bloqueado };
            Assert.True(bloqueado.Insert() > 0, bloqueado.ErrorMsg());   // a blocked twin of an active number
            // Assigning the blocked twin is refused, and the check below shows the refusal left
            // outro's existing card untouched.
            Assert.False(Read(bloqueado.ID).Atribuir(outro));
            Assert.Equal(CartaoEstados.Activo, Read(old.ID).Estado);     // refused, it blocked no card of outro
            // A card request's line finds its card by the whole number, past the int range too.
            var grande = new Cartao(Db) { CardNumber = 4294967296L + ut.ID, TipoAsInt = 1 };
            Assert.True(grande.InsertRow() > 0);
            // The request line is given only the number and is expected to resolve its Cartao
            // property from it.
            Assert.Equal(grande.ID, new QuabeLor.Business.Cartoes.Pedidos.CartaoPedidoLinha(Db) { CardNumber = grande.CardNumber }.Cartao.ID);
        }

        /// <summary>A profile of the operator's own granting the action (kept in the action catalogue, available) at a level.</summary>
        private static void Grant(Operador op, string accao, int nivel)
        {
            // The action row is inserted only when the catalogue lacks it, so repeated grants of
            // the same action reuse it.
            if (QuabeLor.Business.Actions.Action.GetByName(accao) == null)
                Assert.True(new QuabeLor.Business.Actions.Action(Db) { Name = accao, Disponivel = true }.Insert() > 0);
            // Tag() keeps the profile name unique. Every call makes a fresh profile, so several
            // grants give the operator several profiles.
            var perfil = new Profile(Db) { Nome = "Teste " + Tag(), CustomProfile = true };
            Assert.True(perfil.Insert() > 0);
            Assert.True(new OperadorProfile(Db) { refOperador = op.ID, refSecurityProfile = perfil.ID }.Insert() > 0);
            // CanRun carries the level the caller passes.
            Assert.True(new ProfileAction(Db, accao, true) { refProfile = perfil.ID, CanRun = nivel }.Insert() > 0);
        }

        [Fact]
        public void Login_MigratesThePlainPin_AndNeedsTheApplicationPermission()
        {
            // Base-class operator set-up, made before this test's own operator.
            Operador();
            var ut = NewUser();
            var op = new Operador(Db) { refUtilizador = ut.ID, refLanguage = 1 };
            Assert.True(op.Insert() > 0, op.ErrorMsg());
            // The PIN is stored in plain text with an empty password, written directly with
            // UpdateRow.
            ut.Pin = "4321";
            ut.Password = "";
            Assert.True(ut.UpdateRow());
            // The signed-in operator is static and shared, so it is saved here and put back in the
            // finally block.
            var before = MioApplication.Operador;
            try
            {
                Setting("MIOSA", "Admin2026", false);
                // The comparison is case-sensitive: the upper-case form of the stored value is
                // refused.
                Assert.False(MioApplication.AdmLogin("ADMIN2026"));   // the administrator's password keeps its letter case
                Assert.True(MioApplication.AdmLogin("Admin2026"));
                // The setting now holds the SHA-256 of the password with an empty salt. Passing
                // that hash itself is refused, while the plain password still passes.
                Setting("MIOSA", Validacao.CalculateSha256("Admin2026", ""), false);
                Assert.False(MioApplication.AdmLogin(Validacao.CalculateSha256("Admin2026", "")));   // nor is its stored hash one
                Assert.True(MioApplication.AdmLogin("Admin2026"));

                // Login fails for lack of a permission, yet the reload below shows the plain PIN
                // was already replaced by its salted SHA-256.
                Assert.False(MioApplication.Login(ut, "4321"));   // no profile lets it into this application
                var stored = Utilizador.GetByID(ut.ID);
                Assert.Equal(Validacao.CalculateSha256("4321", stored.Salt), stored.Pin);

                // Level 0 on the action named by the application's SecurityName is the grant that
                // lets this operator in.
                Grant(op, Sige3AppBase.Instance.SecurityName, 0);
                // Only the plain PIN succeeds. A wrong PIN fails, and so does the stored hash.
                Assert.False(MioApplication.Login(stored, "1234"));
                Assert.False(MioApplication.Login(stored, stored.Pin));   // the stored hash is no PIN
                Assert.True(MioApplication.Login(stored, "4321"));
                Assert.Equal(op.ID, MioApplication.Operador.ID);

                // Every default operator loses its admin and general flags. Each loop pass
                // captures its own old values, and Undo restores them after the test.
                var padrao = new OperadorList(Db);               // no operator signed in, nor an admin or general one to default to
                padrao.SelectDefault();
                foreach (var d in padrao)
                {
                    bool admin = d.OperadorAdmin, geral = d.OperadorGeral;
                    d.OperadorAdmin = d.OperadorGeral = false;
                    Assert.True(d.UpdateRow());
                    Undo(() => { d.OperadorAdmin = admin; d.OperadorGeral = geral; Assert.True(d.UpdateRow()); });
                }
                // Signing out first means the next login cannot lean on an operator that is
                // already signed in.
                MioApplication.Operador = null;
                Assert.True(MioApplication.Login(stored, "4321"));   // its own profile lets it in
                Assert.Equal(op.ID, MioApplication.Operador.ID);
            }
            finally
            {
                MioApplication.Operador = before;
            }
        }
    

        [Fact]
        public void SelectAlunosLivros_KeepsOnlyTheUsersWithATicketBookAccount()
        {
            // 101 users are inserted with no ticket-book account, and their IDs are kept to check
            // that none of them is selected.
            var sem = Enumerable.Range(0, 101).Select(i => { var u = new Utilizador(Db) { Nome = Uniq("Sem livros") }; Assert.True(u.InsertRow() > 0); return u.ID; }).ToList();
            var com = NewUser();
            // Only this user gets an account of the TicketBook type.
            com.EnsureContaBySectorTipo(QuabeLor.Business.Utilizadores.Contas.ContaTipos.TicketBook);
            var l = new UtilizadorList(Db);
            l.SelectAlunosLivros();
            Assert.Contains(com.ID, l.Select(u => u.ID));
            Assert.Empty(l.Where(u => sem.Contains(u.ID)));
        }

        [Fact]
        public void RedeCanCardList_RemovingFromACloneLeavesTheOriginal()
        {
            // Hands the list and its Clone method to the base-class check that removing from a
            // copy leaves the original list intact.
            var cards = new RedeCanCardList(Db) { new RedeCanCard(Db), new RedeCanCard(Db) };
            CloneLeavesTheOriginal(cards, cards.Clone);
        }

        [Fact]
        public void MudarEntidade_AmongSeveralEntities_ToNoneAndBack()
        {
            Station();
            // The current entity is kept so the finally block can switch back to it.
            var principal = Db.EntidadeActual;
            var outra = new QuabeLor.Business.Entidades.Entidade(Db) { Nome = Uniq("Teste") };
            Assert.True(outra.Insert() > 0, outra.ErrorMsg());
            // The extra entity is deleted by Undo after the test, whatever happens.
            Undo(() => Assert.True(outra.DeleteRow()));
            try
            {
                Assert.True(Sige3AppBase.MudarEntidade(null));   // the connection reset, and no entity after it
                Assert.Null(Db.EntidadeActual);
            }
            finally
            {
                // Station() is called again after switching back, so the station set-up matches
                // the restored entity.
                Sige3AppBase.MudarEntidade(principal);
                Station();
            }
            // After the round trip through no entity, the same entity is current again.
            Assert.Equal(principal.ID, Db.EntidadeActual.ID);
        }

        [Fact]
        public void Securities_AlterarOperadorGivesItsProfilesLevels()
        {
            Operador();
            var op = new Operador(Db) { refUtilizador = NewUser().ID, refLanguage = 1 };
            Assert.True(op.Insert() > 0, op.ErrorMsg());
            // One action is granted at the Select level and three at OnlyRead. Each grant adds its
            // own profile to the operator.
            Grant(op, "ActualizaRefMB", (int)ActionType.Select);
            foreach (var accao in new[] { "ConsumirOntem", "E360", "LocaisPontoAcessoElevador" })
                Grant(op, accao, (int)ActionType.OnlyRead);
            try
            {
                // Loads the operator's profiles into the static Securities cache, which the
                // asserts then read.
                SecurityNS.Securities.AlterarOperador(op);
                Assert.Equal(1, SecurityNS.Securities.ActualizaRefMB.CanRun);
                // The Select check passes while OnlyRead is refused for the same action, and an
                // action never granted (tabAgenda) is refused.
                Assert.True(SecurityNS.Securities.CheckSecurity(ActionType.Select, "ActualizaRefMB").Ok);
                Assert.False(SecurityNS.Securities.CheckSecurity(ActionType.OnlyRead, "ActualizaRefMB").Ok);
                Assert.False(SecurityNS.Securities.CheckSecurity(ActionType.Acesso, "tabAgenda").Ok);
                // the cached permissions of those three groups reflect the profile too
                Assert.Equal(new int?[] { 2, 2, 2 }, new[] { SecurityNS.Securities.ComprasVendasCarregamentos.Senhas.ConsumirOntem?.CanRun,
                    SecurityNS.Securities.ImportacoesExportacoes.Importacoes.Horários.E360?.CanRun, SecurityNS.Securities.Sistema.Rede.LocaisPontoAcessoElevador?.CanRun });
            }
            finally
            {
                // The cache is put back to the default operator so later tests do not inherit
                // these permissions.
                SecurityNS.Securities.VoltarAOperadorPorDefeito();
            }
        }
    

        [Fact]
        public void Saldo_AndThePayingAccount_SubsidyFirstWhileItCovers()
        {
            var ut = NewUser();
            // A negative amount means credit, so the main account is left with a balance of -10.
            Saldo(ut.Conta.Plano, -10m);       // 10.00 topped up
            // The subsidy account gets its own plan, so its balance is kept apart from the main
            // account's.
            var plano = QuabeLor.Business.Planos.Plano.InsertNextPrefix(Db, "TS", 6, ut.Nome, PlanoTipos.Cliente);
            var sub = new QuabeLor.Business.Utilizadores.Contas.UtilizadorConta(Db) { refUtilizador = ut.ID, Plano = plano, Tipo = QuabeLor.Business.Utilizadores.Contas.ContaTipos.Subsidios };
            Assert.True(sub.Insert() > 0, sub.ErrorMsg());
            // A supplement of 5, valid from yesterday to tomorrow in the current school year,
            // credits the subsidy account.
            var sup = new QuabeLor.Business.Utilizadores.Suplementos.UtilizadorSuplemento(Db) { refUtilizador = ut.ID, refAnoLectivo = Sige3AppBase.AnoLectivoID, Valor = 5m, Periodicidade = SuplementosPeriodicidades.Total, DataI = DateTime.Today.AddDays(-1), DataF = DateTime.Today.AddDays(1) };
            Assert.True(sup.Insert() > 0, sup.ErrorMsg());
            Saldo(plano, 1.5m);                 // 1.50 of it spent

            var u = Utilizador.GetByID(ut.ID);
            Assert.Equal(-10m, u.Conta.GetSaldo());
            // The subsidy balance is the 5 supplement less the 1.50 spent: -5 + 1.5 = -3.5.
            Assert.Equal(-3.5m, u.ContaList.Find(c => c.ID == sub.ID).GetSaldo());
            var refeicao = new QuabeLor.Business.Produtos.Produto(Db) { Sub_Active = true };
            // The subsidy pays while it covers the amount: 3 fits within 3.50, but 4 does not and
            // falls to the main account.
            Assert.Equal(sub.ID, u.GetContaPrioritaria(3m, refeicao).ID);
            Assert.Equal(u.Conta.ID, u.GetContaPrioritaria(4m, refeicao).ID);
            // A product without Sub_Active always uses the main account, even for 1.
            Assert.Equal(u.Conta.ID, u.GetContaPrioritaria(1m, new QuabeLor.Business.Produtos.Produto(Db)).ID);
        }
    

        [Fact]
        public void WebLogin_ByLoginAndPassword_FailuresBlockUntilTheirTime()
        {
            // The "p4" prefix plus Tag() gives each run its own login.
            string login = "p4" + Tag();
            var op = new Operador(Db) { refUtilizador = NewUser().ID, refLanguage = 1, usern = login, pw = "Segredo1" };
            Assert.True(op.Insert() > 0, op.ErrorMsg());
            // The right password returns the operator, and a wrong one returns null.
            Assert.Equal(op.ID, QuabeLor.Business.Web.WebLogin.Login(login, "Segredo1").ID);
            Assert.Null(QuabeLor.Business.Web.WebLogin.Login(login, "Segredo2"));

            string ip = Ip(), card = Tag();
            // Three failures for the same IP and card: two block until 15 minutes ahead, and one
            // whose time has already passed.
            QuabeLor.Business.Web.AcessoPortalInvalido.Registar(ip, card, "errada", Sige3AppBase.Now.AddMinutes(15));
            QuabeLor.Business.Web.AcessoPortalInvalido.Registar(ip, card, "errada", Sige3AppBase.Now.AddMinutes(15));
            QuabeLor.Business.Web.AcessoPortalInvalido.Registar(ip, card, "errada", Sige3AppBase.Now.AddMinutes(-1));
            var bloqueios = QuabeLor.Business.Web.AcessoPortalInvalidoList.GetListaBloqueado(ip, card);
            // Only the two unexpired entries count, and none of them keeps the password that was
            // typed.
            Assert.Equal(2, bloqueios.Count);
            Assert.All(bloqueios, b => Assert.Equal("", b.Password));
            // Blocks are keyed by card as well, so another card on the same IP has none.
            Assert.Empty(QuabeLor.Business.Web.AcessoPortalInvalidoList.GetListaBloqueado(ip, "x" + card));
        }

        [Fact]
        public void Ofuscar_ReplacesThePersonalDataAndTheAccountNames()
        {
            var ut = NewUser();
            // Personal fields are filled in and saved so there is something for Ofuscar to
            // replace.
            ut.NContribuinte = "123456789";
            ut.Morada = "Rua das Flores 1";
            ut.Email = "maria@example.org";
            ut.Filiacao.Mae = "Ana Silva";
            Assert.True(ut.Update());
            // The main account's plan ID is kept so its name can be checked after the user is
            // rewritten.
            long plano = ut.Conta.refPlano;

            // Ofuscar runs on a freshly loaded copy, and the check reloads once more to see what
            // was stored.
            Assert.True(Utilizador.GetByID(ut.ID).Ofuscar());
            var u = Utilizador.GetByID(ut.ID);
            Assert.Equal(("999999990", ".", ""), (u.NContribuinte, u.Morada, u.Email));
            Assert.DoesNotContain("Aluno", u.Nome);
            Assert.Equal("", u.Filiacao.Mae);
            // The plan's name is expected to begin with the user's new name.
            Assert.StartsWith(u.Nome, QuabeLor.Business.Planos.Plano.GetByID(Db, plano).Nome);
        }
    

        [Fact]
        public void Plano_AjustaSaldoPostsTheDifferenceToTheBalanceBeforeTheDate()
        {
            var plano = QuabeLor.Business.Planos.Plano.InsertNextPrefix(Db, "TA", 6, "Teste " + Tag(), PlanoTipos.Cliente);
            // The only movement is -100, dated two days ago.
            var cc = new QuabeLor.Business.Planos.PlanoCC(Db) { refPlano = plano.ID, Data = Sige3AppBase.Now.AddDays(-2), Descricao = "Teste", Valor = -100m };
            Assert.True(cc.Insert() > 0, cc.ErrorMsg());
            var ontem = Sige3AppBase.Now.AddDays(-1);

            // Adjusting to 80 as of yesterday moves the balance from -100 to -80. The balance
            // before yesterday stays -100, and three days ago it was 0.
            Assert.True(plano.AjustaSaldo(ontem, 80m));
            Assert.Equal(-80m, plano.GetSaldo());
            Assert.Equal(-100m, plano.GetSaldoAnterior(ontem));
            Assert.Equal(0m, plano.GetSaldoAnterior(Sige3AppBase.Now.AddDays(-3)));
            // The balance is already 80, so this call posts nothing: the plan holds the original
            // movement and one adjustment, two in all.
            Assert.True(plano.AjustaSaldo(Sige3AppBase.Now, 80m));   // already 80: nothing posted
            var movimentos = new QuabeLor.Business.Planos.PlanoCCList(Db);
            movimentos.SelectByPlano(plano);
            Assert.Equal(2, movimentos.Count);
        }
    

        [Fact]
        public void Pontos_AdicionarCreditsTheProductsRule()
        {
            var iva = new QuabeLor.Business.Taxes.IVA.Iva(Db) { Nome = "Teste " + Tag(), Taxa100 = 13 };
            Assert.True(iva.Insert() > 0);
            QuabeLor.Business.Produtos.Produto comPontos = null, semPontos = null;
            foreach (var nome in new[] { "Sopa", "Pão" })
            {
                // Two products share the same tax. The first becomes comPontos and the second
                // semPontos.
                var p = new QuabeLor.Business.Produtos.Produto(Db) { Iva = iva, Descricao = nome + " " + Tag(), Codigo = Tag(), refProdutoPlanoProfile = 1, PrecoBase = 1m };
                Assert.True(p.Insert() > 0, p.ErrorMsg());
                if (comPontos == null) comPontos = p; else semPontos = p;
            }
            // Only the first product has a points rule, crediting 5.
            Assert.True(new QuabeLor.Business.Pontos.PontosProduto(Db) { refProduto = comPontos.ID, Credito = 5 }.Insert() > 0);
            var ut = NewUser();

            var pontos = new QuabeLor.Business.Pontos.PontosUtilizadorList(Db);
            // Both purchases are recorded, but only the product with a rule stores a row: one row
            // of 5 points with its description.
            pontos.Adicionar(ut, comPontos, "Compra de sopa");
            pontos.Adicionar(ut, semPontos, "Compra de pão");
            var guardados = new QuabeLor.Business.Pontos.PontosUtilizadorList(Db);
            guardados.SelectByUtilizador(ut);
            Assert.Equal((1, 5, "Compra de sopa"), (guardados.Count, guardados[0].Pontos, guardados[0].Descricao));
        }
    

        [Fact]
        public void OperadorAlerta_PendingRequisitionRaisesTheAlert()
        {
            var ut = NewUser();
            // A requisition from a new user, dated now, is expected to make the pending-documents
            // alert true.
            var pedido = new QuabeLor.Business.Requisicoes.RequisicaoUtilizador(Db) { refUtilizador = ut.ID, DataPedido = Sige3AppBase.Now };
            Assert.True(pedido.Insert() > 0);
            var alerta = new QuabeLor.Business.Config.Aplicacoes.Operadores.OperadorAlerta(Db) { Tipo = QuabeLor.Business.Config.Aplicacoes.Operadores.OperadorAlertaTipos.Documentos_Pendentes };
            Assert.True(alerta.IsinAlerta());
        }

        [Fact]
        public void OperadorAlerta_StockBelowMinimumMealsNotEatenAndDatabaseSpace()
        {
            var posto = Station();
            // The station's warehouse is switched to a new, empty one, and Undo puts the old one
            // back.
            var antes = posto.refArmazem;
            var armazem = new QuabeLor.Business.Armazems.Armazem(Db) { Nome = "Teste " + Tag() };
            Assert.True(armazem.Insert() > 0);
            var iva = new QuabeLor.Business.Taxes.IVA.Iva(Db) { Nome = "Teste " + Tag(), Taxa100 = 23 };
            Assert.True(iva.Insert() > 0);
            var p = new QuabeLor.Business.Produtos.Produto(Db) { Iva = iva, Descricao = "Leite " + Tag(), Codigo = Tag(), refProdutoPlanoProfile = 1, Activo = true, ControlaStock = true, StockMinimo = 5 };
            Assert.True(p.Insert() > 0, p.ErrorMsg());
            var stock = new QuabeLor.Business.Config.Aplicacoes.Operadores.OperadorAlerta(Db) { Tipo = QuabeLor.Business.Config.Aplicacoes.Operadores.OperadorAlertaTipos.StockMinimo };
            posto.refArmazem = armazem.ID;
            Undo(() => posto.refArmazem = antes);
            Assert.False(stock.IsinAlerta());       // nothing stocked in that warehouse
            // Entries of 3 and then 4: at 3 the stock is below the minimum of 5 and the alert is
            // on, while at 7 it is off.
            foreach (var q in new[] { 3, 4 })
            {
                Assert.True(new QuabeLor.Business.Produtos.IOs.ProdutoIO(Db) { refProduto = p.ID, refArmazem = armazem.ID, Data = Sige3AppBase.Now, Quant = q, Tipo = QuabeLor.BusinessLayer.IOs.ProdutoIOTipo.Entrada }.Insert() > 0);
                Assert.Equal(q == 3, stock.IsinAlerta());   // 3 of 5, then 7
            }

            Utilizador a = NewUser(), b = NewUser();
            // User b is moved into a's tier so both users fall under the same alert.
            b.UtilizadorAnoLectivo.refEscalao = a.UtilizadorAnoLectivo.refEscalao;
            Assert.True(b.Update(), b.ErrorMsg());
            // For each of the last three days both users have one meal booked. Only b ate on day
            // 2, so a has three meals not eaten.
            for (int d = 1; d <= 3; d++)
                foreach (var ut in new[] { a, b })
                    Assert.True(new QuabeLor.Business.Produtos.Refeicoes.Refeicao(Db) { refUtilizador = ut.ID, refAnoLectivo = Sige3AppBase.AnoLectivoID, DataRefeicao = Sige3AppBase.Now.Date.AddDays(-d),
                        RefeicoesMarcadas = 1, RefeicoesConsumidas = ut == b && d == 2 ? 1 : 0 }.Insert() > 0);
            var refeicoes = new QuabeLor.Business.Config.Aplicacoes.Operadores.OperadorAlerta(Db) { Tipo = QuabeLor.Business.Config.Aplicacoes.Operadores.OperadorAlertaTipos.RefeicoesNaoConsumidas, refEscalao = a.UtilizadorAnoLectivo.refEscalao };
            Assert.True(refeicoes.IsinAlerta());
            var escalao = dbEscalao.GetByID(Db, a.UtilizadorAnoLectivo.refEscalao);
            // With a threshold of 3, only user a is listed.
            Assert.Equal(new[] { a.ID }, UtilizadorList.GetUtilizadoresCom3RefeicoesNaoConsumidas(QuabeLor.Business.NotasFaltas.AnoLectivo.GetByID(Db, Sige3AppBase.AnoLectivoID), escalao, 3).Select(u => u.ID).ToArray());
            // With the tier of a freshly made user instead, the test expects no alert.
            refeicoes.refEscalao = NewUser().UtilizadorAnoLectivo.refEscalao;
            Assert.False(refeicoes.IsinAlerta());

            // The system alert is expected to report a positive total disk space.
            Assert.True(QuabeLor.Business.AlertaSistema.GetTop().Totaldiskspace > 0);
        }
    }
}
