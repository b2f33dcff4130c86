using System;
using System.Linq;
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Requisicoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.BusinessLayer.Apps.Facturacao;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;
using Xunit;
using static QuabeLor.Tests.P5Setup;

namespace QuabeLor.Tests
{
    /// <summary>
    /// P5 jobs that sell to a user (the user's account is charged): requisitions, batch sales,
    /// parked sales, deposits, support articles, the till sale.
    /// </summary>
    [Collection("App")]
    public class P5SaleJobTests
    {
        [Fact]
        public void Requisicao_Requerer_RecordsTheRequestAndChargesTheUsersAccount_NoStockUndoesIt()
        {
            Serie(TipoConfiguracaoSerie.DocVendaUtilizador, TiposDocumento.FacturaRecibo);
            var ut = NewUser();
            var livro = NewProduto(12.5m);
            var esgotado = NewProduto(3m, p => p.ControlaStock = true);
            Requisicao a = new Requisicao(Db) { Nome = "Livro " + Tag(), Activa = 1, refProduto = livro.ID, ValidadeFim = DateTime.Today.AddDays(9) },
                b = new Requisicao(Db) { Nome = "Bata " + Tag(), Activa = 1, refProduto = esgotado.ID, ValidadeFim = DateTime.Today.AddDays(9) };
            Assert.True(a.Insert() > 0 && b.Insert() > 0);

            var r = a.Requerer(ut);
            Assert.True(r.IsOk, r.ErrorMsg);
            Assert.Equal(ut.ID, a.Pedidos.Single().refUtilizador);
            var venda = new DocumentoList(Db);
            venda.SelectByrefUtilizador(ut.ID);
            Assert.Equal((12.50m, ut.Conta.ID, 12.50m), (venda.Single().Total, venda.Single().refUtilizadorConta, Movimento(venda.Single(), ut.Conta.Plano)));
            // The product has no stock: the sale is refused and the request with it.
            Assert.False(b.Requerer(ut).IsOk);
            Assert.Empty(Requisicao.GetByID(b.ID).Pedidos);
        }

        [Fact]
        public void VendaMultipla_Processar_IssuesOneDocumentPerUserWithTheProducts_ASeriesOfAnotherTypeIsRefused()
        {
            var serie = NewSerie(TiposDocumento.FacturaRecibo);
            Utilizador a = NewUser(), b = NewUser();
            Produto caneta = NewProduto(1.5m), caderno = NewProduto(4m);
            var venda = new VendaMultipla(Db) { TipoDocumento = NewSerie(TiposDocumento.NotaCredito).TipoDocumento, Data = Sige3AppBase.Now, DataVencimento = Sige3AppBase.Now };
            venda.Serie = serie;
            venda.Utilizadores.Add(a);
            venda.Utilizadores.Add(b);
            venda.Produtos.AddRow(caneta, 2);
            venda.Produtos.AddRow(caderno, 1);
            venda.Produtos.AddRow(caneta, 1);
            var erros = new System.Collections.Generic.List<ErrorsVendaMultipla>();
            venda.OnError += e => erros.Add(e);
            Assert.False(venda.Processar(true));
            Assert.Equal(ErrorsVendaMultipla.Série_não_é_deste_tipo_Documento, erros.Single());

            venda.TipoDocumento = serie.TipoDocumento;
            venda.Serie = serie;
            Assert.True(venda.Processar(true));
            foreach (var ut in new[] { a, b })
            {
                var docs = new DocumentoList(Db);
                docs.SelectByrefUtilizador(ut.ID);
                var d = docs.Single();
                Assert.Equal((8.50m, 2, 8.50m), (d.Total, d.Linhas.Count, Movimento(d, ut.Conta.Plano)));
            }
        }
    }
}
