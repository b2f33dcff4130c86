using System;
using System.Linq;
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
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;
using Xunit;

namespace QuabeLor.Tests
{
    /// <summary>
    /// What the P5 tests set up as a user of the program would: this workstation and the principal
    /// entity, series, a client, products of 10.00 at 23 % VAT with their sales accounts, users.
    /// </summary>
    internal static class P5Setup
    {
        public static Sige3Database Db { get { return Sige3AppBase.Database; } }
        public static string Tag() { return Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>The principal entity and this workstation, as a started program has them.</summary>
        public static void Station()
        {
            if (Db.EntidadeActual == null)
            {
                Entidade e = EntidadeList.GetAll().FirstOrDefault(x => x.Principal);
                if (e == null)
                {
                    e = new Entidade(Db) { Nome = "Escola", Principal = true };
                    e.Insert();
                }
                Sige3AppBase.MudarEntidade(e);
            }
            Posto p = Posto.GetThisPC(Db);
            if (p == null)
            {
                p = new Posto(Db) { Nome = Posto.GetThisHostName(), Descricao = "teste", IP = "127.0.0.1" };
                p.Insert();
            }
            Sige3AppBase.MudarPosto(p);
        }

        public static Plano NewPlano(string nome)
        {
            var p = new Plano(Db) { Codigo = Tag(), Nome = nome };
            Assert.True(p.Insert() > 0, p.ErrorMsg());
            return p;
        }

        /// <summary>A product of the price at 23 % VAT, with its sales, VAT and returns accounts.</summary>
        public static Produto NewProduto(decimal preco = 10, Action<Produto> set = null)
        {
            Station();
            var iva = new Iva(Db) { Nome = "Normal", Codigo = "NOR", Taxa = 0.23, TipoCodigo = (int)IvaTipoCodigoTipos.Normal };
            iva.Insert();
            var prof = new PlanoProfile(Db) { Nome = "p" + Tag(), refPlanoVenda = NewPlano("Vendas").ID, refPlanoVendaIva = NewPlano("IVA").ID, refPlanoVendaDev = NewPlano("Devoluções").ID };
            prof.Insert();
            var produto = new Produto(Db) { Descricao = "Artigo " + Tag(), Codigo = Tag(), PrecoBaseSemAlteracao = preco, refIva = iva.ID, refProdutoPlanoProfile = prof.ID, Activo = true, PodeVender = true };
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
        /// the one set up already, else a new series of that document type linked to them.
        /// </summary>
        public static TipoDocumentoSerie Serie(TipoConfiguracaoSerie config, TiposDocumento tipo)
        {
            Station();
            var s = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, config);
            if (s != null && s.TipoDocumento.Tipo == tipo) return s;
            s = NewSerie(tipo);
            var link = new TipoDocumentoSeriePostoAplicacao(Db) { refTipoDocumentoSerie = s.ID, refPosto = Sige3AppBase.Info.Computer.ID, refAplicacao = Sige3AppBase.Info.Application == null ? 0 : Sige3AppBase.Info.Application.ID, Tipo = config };
            Assert.True(link.Insert() > 0, link.ErrorMsg());
            // An earlier link of another document type for the configuration gives way.
            foreach (var l in TipoDocumentoSeriePostoAplicacaoList.GetByTipo(config).Where(x => x.refPosto == link.refPosto && x.refTipoDocumentoSerie != s.ID))
                l.Delete();
            return s;
        }

        /// <summary>A user saved through Utilizador.Insert, with the canteen, holiday profile and tier it needs.</summary>
        public static Utilizador NewUser()
        {
            var rf = new Refeitorio(Db) { Nome = "P5 " + Tag() };
            var fp = new FeriasPerfil(Db) { Nome = "P5 " + Tag() };
            var es = new dbEscalao(Db) { Nome = "P5 " + Tag() };
            Assert.True(rf.Insert() > 0 && fp.Insert() > 0 && es.Insert() > 0);
            var ut = new Utilizador(Db) { Nome = "P5 " + Tag(), Tipo = UtilizadorTipos.funcionario, refRefeitorio = rf.ID, refFeriasPerfil = fp.ID };
            ut.UtilizadorAnoLectivo.refEscalao = es.ID;
            Assert.True(ut.Insert() > 0, ut.ErrorMsg());
            return ut;
        }

        /// <summary>The user's balance moved by valor (negative: money in), as a top-up leaves it.</summary>
        public static void Saldo(Utilizador ut, decimal valor)
        {
            var cc = new PlanoCC(Db) { refPlano = ut.Conta.Plano.ID, Data = Sige3AppBase.Now.AddMinutes(-1), Descricao = "P5", Valor = valor };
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
            if (MioApplication.Operador == null)
                Assert.True(new QuabeLor.Business.Config.Operadores.Operador(Db) { refUtilizador = NewUser().ID, refLanguage = 1, OperadorAdmin = true }.Insert() > 0);
            Assert.NotNull(MioApplication.Operador);
            return MioApplication.Operador;
        }

        /// <summary>An installation-wide setting (no application, no workstation).</summary>
        public static void Setting(string chave, string valor)
        {
            QuabeLor.BusinessLayer.Config.ConfigParam.Save(null, null, chave, valor, false);
            QuabeLor.BusinessLayer.Config.ConfigParam.Refresh();
        }

        /// <summary>The installation's public client (setting ClientePublico), made when none is set.</summary>
        public static Terceiro ClientePublico()
        {
            if (MioApplication.SIGE.Params.ClientePublico == null)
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
