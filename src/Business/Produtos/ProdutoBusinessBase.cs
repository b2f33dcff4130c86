using System;
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Interfaces;
using QuabeLor.Business.Pendentes.Vendas;

namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// Product logic of the applications: the sale rules and prices of ProdutoBaseBusinessBase,
    /// the prices by escalão and of meals, and a new document of the application's kind
    /// (from the subclass).
    /// </summary>
    public abstract class ProdutoBusinessBase : ProdutoBaseBusinessBase
    {
        protected ProdutoBusinessBase(ItblProdutoBase parent)
            : base(parent)
        {
        }

        private Produto Prod
        {
            get { return row as Produto; }
        }

        public abstract ItblDocumento NewItblDocumento();

        /// <summary>
        /// Posting of a bus ticket sale: the buyer gets the line's trips (tickets times the
        /// product's trips per ticket, at least one) to use from the document date.
        /// </summary>
        public IntegracaoResult AddBilhete(Documento doc, DocumentoLinha line)
        {
            VendaPendenteBUS v = new VendaPendenteBUS(doc.Database);
            v.refDocumentoLinha = line.ID;
            v.refUtilizador = doc.refUtilizador;
            v.refBusZona = line.refBusZona;
            v.Quant = line.Quant * (Prod.Viagens > 0 ? Prod.Viagens : 1);
            v.Inicio = doc.Data.Date;
            v.InicioActivo = true;
            v.FimActivo = false;
            v.QuantInfinta = false;
            if (v.Insert() <= 0)
                return IntegracaoResult.ErrorMessage(v.ErrorMsg());
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Whether the user can buy quant tickets of this bus product on the date: there must be
        /// a user, the product must be for sale, and, when it has validity periods, one of them
        /// must cover the date.
        /// </summary>
        public BusVendaResult CanBuyBilhete(ItblUtilizador ut, DateTime data, int quant)
        {
            Produto p = Prod;
            if (p == null) return BusVendaResult.BilheteNull();
            if (ut == null) return BusVendaResult.UtilizadorNull();
            if (!CanSell(ut, quant).IsOk()) return BusVendaResult.BilheteNull();
            ProdutoPeriodoList periodos = ProdutoPeriodoList.SelectByProduto(p.Database, p);
            if (periodos.Count > 0 && !periodos.Exists(x => x.DataInicio.Date <= data.Date && x.DataFim.Date >= data.Date))
                return BusVendaResult.PeriodoInvalido();
            return BusVendaResult.Ok();
        }

        /// <summary>
        /// The price of an escalão (the base price when there is none).
        /// </summary>
        public PrecoProduto GetPrecoProduto(ItblEscalaoProduto esc)
        {
            Produto p = Prod;
            if (esc == null) return new PrecoProduto(p.PrecoBase, 0, p.PrecoBaseComIva, 0);
            return new PrecoProduto(p.GetPrecoByEscalao(esc as ItblEscaloes), 0);
        }

        /// <summary>
        /// The meal price of an escalão; the late fine is not part of an escalão price.
        /// </summary>
        public PrecoRefeicao GetPrecoRefeicaoWithMulta(ItblEscalaoRefeicao esc)
        {
            return new PrecoRefeicao(Prod.GetPrecoByEscalao(esc as ItblEscaloes), false);
        }
    }
}
