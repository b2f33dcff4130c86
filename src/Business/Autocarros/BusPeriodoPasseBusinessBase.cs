using System;
using QuabeLor.Business.Autocarros.Data;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Business.Pendentes.Vendas;
using QuabeLor.Business.Pos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.VendasPendentes.Data;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Autocarros
{
    /// <summary>
    /// Rules of a pass sold for a period: whether a user may buy it, and what the sale leaves
    /// behind (the trips the user may take, a pending bus sale).
    /// </summary>
    public abstract class BusPeriodoPasseBusinessBase
    {
        protected BusPeriodoPasseBusinessBase(ItblBusPeriodoPasse parent)
        {
            _parent = parent;
        }

        public ItblBusPeriodoPasse _parent { get; }

        /// <summary>The pending bus sale record of the application.</summary>
        public abstract ItblVendaPendenteBUS NewVendaPendenteBUS();

        /// <summary>
        /// A user may buy the pass for the period when: there is a user, a pass and a period; the
        /// period is on sale (when verificaPeriodoVenda); the user has not bought this pass for
        /// this period; and, when verificaPrecedencia and the period asks for it, the user bought
        /// the preceding period (refProcedencia).
        /// </summary>
        public BusVendaResult CanBuy(Utilizador ut, DateTime data, int quant, bool verificaPrecedencia, ISellSession sell, IProdutoBus produto, bool verificaPeriodoVenda)
        {
            if (_parent == null || _parent.Produto == null) return BusVendaResult.PasseNull();
            if (_parent.Periodo == null) return BusVendaResult.PeriodoNull();
            if (ut == null) return BusVendaResult.UtilizadorNull();

            if (verificaPeriodoVenda)
            {
                BusVendaResult r = _parent.Periodo.GetBusiness().CanBuyPeriodo(data);
                if (!r.IsOk()) return r;
            }

            VendaPendenteBUSList compradas = new VendaPendenteBUSList(Sige3AppBase.Database);
            compradas.SelectRowByUtilizadorProdutoTipo(ut, ProdutoTipos.PasseMensalBus);

            long passeID = ((Produto)_parent.Produto).ProdutoID;
            if (Comprou(compradas, _parent.Periodo.ID, passeID))
                return BusVendaResult.JaComprou();

            if (verificaPrecedencia && _parent.Periodo.ExigeProcedencia && _parent.Periodo.refProcedencia > 0
                && !Comprou(compradas, _parent.Periodo.refProcedencia, 0))
                return BusVendaResult.UtilizadorNaoAutorizado();

            return BusVendaResult.Ok();
        }

        /// <summary>A bought pass of the period (of that pass product, when passeID is not 0).</summary>
        private static bool Comprou(VendaPendenteBUSList compradas, long periodoID, long passeID)
        {
            foreach (VendaPendenteBUS v in compradas)
            {
                DocumentoLinha linha = v.DocumentoLinha;
                if (linha != null && linha.refBusPeriodo == periodoID && (passeID == 0 || linha.refBusPasse == passeID))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Integration of a sold pass: the user gets the pass's trips (Viagens times the quantity
        /// sold; none means unlimited) for the period's validity, in the user's zone.
        /// </summary>
        public IntegracaoResult AddPasse(Documento doc, DocumentoLinha line)
        {
            if (line == null) return IntegracaoResult.DocumentoNull();
            Produto passe = _parent == null ? null : (Produto)_parent.Produto;
            if (passe == null) return IntegracaoResult.Linha_ProdutoNull();
            if (_parent.Periodo == null) return IntegracaoResult.Linha_MarcacaoPeriodoNull();
            Utilizador ut = Utilizador.GetByID(Sige3AppBase.Database, line.refUtilizador);
            if (ut == null) return IntegracaoResult.UtilizadorNull();

            ItblVendaPendenteBUS venda = NewVendaPendenteBUS();
            venda.refDocumentoLinha = line.ID;
            venda.refUtilizador = ut.ID;
            venda.refBusZona = ut.refBusZona;
            venda.Inicio = _parent.Periodo.Inicio;
            venda.Fim = _parent.Periodo.Fim;
            venda.InicioActivo = true;
            venda.FimActivo = true;
            venda.Tolerancia = _parent.Periodo.Tolerancia;
            venda.QuantInfinta = passe.Viagens <= 0;
            venda.Quant = passe.Viagens * line.Quant;
            if (venda.Insert() <= 0)
                return IntegracaoResult.Documento_NaoGravado();
            return IntegracaoResult.Ok();
        }
    }
}
