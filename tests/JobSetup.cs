// The namespaces every job test reads, and the set-up they share.
global using System;
global using System.Linq;
global using QuabeLor.Sige3.Business;
global using QuabeLor.Types.Enums;
global using QuabeLor.Types.Enums2;
global using Xunit;
global using static QuabeLor.Tests.JobSetup;
using System.Collections.Generic;
using System.Threading;
using QuabeLor.Applications.SIGE3;
using QuabeLor.Business;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Entidades;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Ferias;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.PlanoProfiles;
using QuabeLor.Business.Taxes.IVA;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Terceiros.CondicoesPagamentos;
using QuabeLor.Business.TipoDocumentoSeriePostoAplicacaos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.BusinessLayer.Config;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Tests
{
    /// <summary>
    /// A job's test class: what its tests change of the installation through JobSetup (settings,
    /// the workstation's series and other fields) is put back after each test.
    /// </summary>
    public abstract class JobTest : IDisposable
    {
        public void Dispose() { JobSetup.PutBack(); }
    }

    /// <summary>
    /// What the job tests set up as a user of the program would: this workstation and the principal
    /// entity, series, clients, products of 10.00 at 23 % VAT with their sales accounts, users, and
    /// settings that last one test.
    /// </summary>
    internal static class JobSetup
    {
        public static Sige3Database Db { get { return Sige3AppBase.Database; } }
        public static string Tag() { return Guid.NewGuid().ToString("N").Substring(0, 8); }

        private static long seq = DateTime.UtcNow.Ticks / 10000, dia = DateTime.UtcNow.Ticks / TimeSpan.TicksPerSecond;
        /// <summary>A number no earlier run gave: a counter from the clock's milliseconds.</summary>
        public static long Numero() { return Interlocked.Increment(ref seq); }
        /// <summary>The name and such a number.</summary>
        public static string Uniq(string s) { return s + " " + Numero(); }
        /// <summary>A loopback address of its own: a device's or workstation's address, never connected to.</summary>
        public static string Ip() { long n = Numero() % 15625000; return "127." + (n / 62500 + 1) + "." + (n / 250 % 250) + "." + (n % 250 + 2); }
        /// <summary>A day of its own, far ahead (a counter from the clock's seconds), whose rows are the test's alone.</summary>
        public static DateTime Dia() { return new DateTime(2200, 1, 1).AddDays(Interlocked.Increment(ref dia) % 2800000); }

        private static readonly Stack<Action> desfazer = new Stack<Action>();
        /// <summary>Done when the test ends (JobTest), the latest first.</summary>
        public static void Undo(Action a) { desfazer.Push(a); }
        public static void PutBack()
        {
            try { while (desfazer.Count > 0) desfazer.Pop()(); }
            finally { if (desfazer.Count > 0) PutBack(); else ConfigParam.Refresh(); }
        }

        /// <summary>
        /// The principal entity and this workstation, as a started program has them: the installation's
        /// principal entity, else one with this machine's connection data (the start and the server
        /// connect through it).
        /// </summary>
        public static Posto Station()
        {
            if (Db.EntidadeActual == null)
            {
                Entidade e = EntidadeList.GetAll().FirstOrDefault(x => x.Principal);
                if (e == null)
                {
                    var c = SIGE3WebServiceApp.ODBConnectionString("Sige3");
                    e = new Entidade(Db) { Nome = "Escola", Principal = true, Server = c.Server, DatabaseName = c.Database, Username = c.UserID, Password = c.Password };
                    Assert.True(e.Insert() > 0, e.ErrorMsg());
                }
                Sige3AppBase.MudarEntidade(e);
            }
            Posto p = Posto.GetThisPC(Db);
            if (p == null)
                Assert.True((p = new Posto(Db) { Nome = Posto.GetThisHostName(), Descricao = "teste", IP = "127.0.0.1" }).Insert() > 0);
            Sige3AppBase.MudarPosto(p);
            return p;
        }

        /// <summary>
        /// A setting saved for this workstation (the code reads settings per workstation,
        /// ConfigParam.GetAll1), or with posto false for the installation, until the test ends: then
        /// the value it had comes back, or the row goes. Nothing a test sets stays.
        /// </summary>
        public static void Setting(string chave, string valor, bool posto = true)
        {
            Posto p = posto ? Station() : null;
            var antes = ConfigParamList.SelectAll(Db).FirstOrDefault(c => c.Chave == chave && c.refPosto == (p == null ? 0 : p.ID) && c.refApp == 0);
            string valorAntes = antes == null ? null : antes.Valor;
            var row = ConfigParam.Save(null, p, chave, valor, false);
            ConfigParam.Refresh();
            Undo(() => { if (valorAntes == null) row.Delete(); else ConfigParam.Save(null, p, chave, valorAntes, false); });
        }

        /// <summary>Removing the first item from the list's clone leaves the list as it was.</summary>
        public static void CloneLeavesTheOriginal<T>(List<T> lista, Func<List<T>> clone)
        {
            var antes = lista.ToArray();
            clone().RemoveAt(0);
            Assert.Equal(antes, lista);
        }

        public static Plano NewPlano(string nome)
        {
            var p = new Plano(Db) { Codigo = Tag(), Nome = nome };
            Assert.True(p.Insert() > 0, p.ErrorMsg());
            return p;
        }

        /// <summary>A new account that the setting names for the test (a till, the fund account …).</summary>
        public static Plano Conta(string chave)
        {
            var p = NewPlano(chave);
            Setting(chave, p.ID.ToString());
            return p;
        }

        /// <summary>The product's 23 % VAT and its sales, VAT and returns accounts.</summary>
        public static void Contas(Produto produto)
        {
            var iva = new Iva(Db) { Nome = "Normal " + Tag(), Codigo = "NOR", Taxa = 0.23, TipoCodigo = (int)IvaTipoCodigoTipos.Normal };
            var prof = new PlanoProfile(Db) { Nome = "p" + Tag(), refPlanoVenda = NewPlano("Vendas").ID, refPlanoVendaIva = NewPlano("IVA").ID, refPlanoVendaDev = NewPlano("Devoluções").ID };
            Assert.True(iva.Insert() > 0 && prof.Insert() > 0);
            produto.Iva = iva;
            produto.refProdutoPlanoProfile = prof.ID;
        }

        /// <summary>A product of the price at 23 % VAT, with its sales, VAT and returns accounts.</summary>
        public static Produto NewProduto(decimal preco = 10, Action<Produto> set = null)
        {
            Station();
            var produto = new Produto(Db) { Descricao = "Artigo " + Tag(), Codigo = Tag(), PrecoBaseSemAlteracao = preco, Activo = true, PodeVender = true };
            Contas(produto);
            if (set != null) set(produto);
            Assert.True(produto.Insert() > 0, produto.ErrorMsg());
            return produto;
        }

        public static Terceiro NewCliente(string nif = "999999990")
        {
            var cond = new CondicaoPagamento(Db) { Codigo = Tag(), Nome = "Pronto", Dias = 0 };
            cond.Insert();
            var cliente = new Terceiro(Db) { Tipo = TerceiroTipos.Cliente, refCondicaoPagamento = cond.ID, Codigo = Tag(), Nome = "Cliente " + Tag(), NIF = nif, Morada = "Rua 1", CodigoPostal = "1000-001", Localidade = "Lisboa", refPlano = NewPlano("Cliente").ID };
            Assert.True(cliente.Insert() > 0, cliente.ErrorMsg());
            return cliente;
        }

        public static TipoDocumentoSerie NewSerie(TiposDocumento tipo)
        {
            Station();
            var td = new TipoDocumento(Db) { Nome = tipo.ToString(), Codigo = Tag(), Tipo = tipo, TerceiroTipo = TerceiroTipos.Cliente };
            td.Insert();
            var serie = new TipoDocumentoSerie(Db) { Nome = "S " + Tag(), Codigo = Tag(), Sigla = "S" + Tag(), CodigoValidacao = "ABCD1234", Activa = true, DataInicio = new DateTime(2000, 1, 1), refTipoDocumento = td.ID, refEntidade = Db.EntidadeActual.ID, refEstablecimento = MioApplication.PostoPC.refEstablecimento };
            Assert.True(serie.Insert() > 0, serie.ErrorMsg());
            return serie;
        }

        /// <summary>
        /// The series this workstation and application use for the configuration (Serie.GetSerie):
        /// the one set up already, else a new series of that document type linked to them until the
        /// test ends.
        /// </summary>
        public static TipoDocumentoSerie Serie(TipoConfiguracaoSerie config, TiposDocumento tipo)
        {
            Station();
            var s = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, config);
            if (s != null && s.TipoDocumento.Tipo == tipo) return s;
            s = NewSerie(tipo);
            var link = new TipoDocumentoSeriePostoAplicacao(Db) { refTipoDocumentoSerie = s.ID, refPosto = Sige3AppBase.Info.Computer.ID, refAplicacao = Sige3AppBase.Info.Application == null ? 0 : Sige3AppBase.Info.Application.ID, Tipo = config };
            Assert.True(link.Insert() > 0, link.ErrorMsg());
            Undo(() => link.Delete());
            Assert.Equal(s.ID, MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, config).ID);
            return s;
        }

        /// <summary>A user saved through Utilizador.Insert, with the canteen, holiday profile and tier it needs.</summary>
        public static Utilizador NewUser()
        {
            var rf = new Refeitorio(Db) { Nome = "Cantina " + Tag() };
            var fp = new FeriasPerfil(Db) { Nome = "Férias " + Tag() };
            var es = new dbEscalao(Db) { Nome = "Escalão " + Tag() };
            Assert.True(rf.Insert() > 0 && fp.Insert() > 0 && es.Insert() > 0);
            var ut = new Utilizador(Db) { Nome = "Aluno " + Tag(), Tipo = UtilizadorTipos.funcionario, refRefeitorio = rf.ID, refFeriasPerfil = fp.ID };
            ut.UtilizadorAnoLectivo.refEscalao = es.ID;
            Assert.True(ut.Insert() > 0, ut.ErrorMsg());
            return ut;
        }

        /// <summary>The plan's balance moved by valor (negative: money in), as a posted document leaves it.</summary>
        public static void Saldo(Plano plano, decimal valor)
        {
            var cc = new PlanoCC(Db) { refPlano = plano.ID, Data = Sige3AppBase.Now.AddMinutes(-1), Descricao = "teste", Valor = valor };
            Assert.True(cc.Insert() > 0, cc.ErrorMsg());
        }

        /// <summary>The live ledger entries of the document, by account.</summary>
        public static decimal Movimento(Documento d, Plano p)
        {
            var cc = new PlanoCCList(Db);
            cc.SelectByDocumento(d);
            return cc.Where(c => c.refPlano == p.ID).Sum(c => c.Valor);
        }

        /// <summary>The program's operator: the installation's default (an administrator made when none).</summary>
        public static QuabeLor.Business.Config.Operadores.Operador Operador()
        {
            if (QuabeLor.Business.Config.Operadores.Operador.GetDefault(Db) == null)
                Assert.True(new QuabeLor.Business.Config.Operadores.Operador(Db) { refUtilizador = NewUser().ID, refLanguage = 1, OperadorAdmin = true }.Insert() > 0);
            Assert.NotNull(MioApplication.Operador);
            return MioApplication.Operador;
        }

        /// <summary>The card kinds a card is given (normal, replacement, visitor), made when missing.</summary>
        public static void TiposCartao()
        {
            var tipos = QuabeLor.Business.Cartoes.CartaoTipoList.SelectAll(Db);
            for (int t = 1; t <= 3; t++)
                if (tipos.IndexOfTipo(t) < 0)
                    Assert.True(new QuabeLor.Business.Cartoes.CartaoTipo(Db) { Tipo = t, Nome = ((QuabeLor.Business.Cartoes.CartaoTipo.eCartaoTipo)t).ToString() }.Insert() > 0);
        }

        /// <summary>A public client of its own (setting ClientePublico) for the test.</summary>
        public static Terceiro ClientePublico()
        {
            Setting("ClientePublico", NewCliente().ID.ToString());
            return MioApplication.SIGE.Params.ClientePublico;
        }

        /// <summary>A payment of the value into a till of its own (a new plan, opened on first use).</summary>
        public static DocumentoPagamento Pagamento(decimal valor, out Plano caixa)
        {
            caixa = NewPlano("Caixa");
            return new DocumentoPagamento(Db) { refPlano = caixa.ID, ValorEntregue = valor, DataPagamento = Sige3AppBase.Now };
        }
    }
}
