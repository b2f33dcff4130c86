/*
 * Registers and looks up per-user basket entries for products consumed, each carrying a price, a
 * quantity, a billed flag and an optional link to the invoice document. RegistarCestoCompra builds
 * a new unbilled line from a user, a product and a date. It prices that line from the user's meal
 * bracket and inserts it. The Produto and Factura properties resolve the stored ids into objects
 * on demand, so display code can read names without separate lookups.
 */
using System;
using System.Linq;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using System.Windows.Forms;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Documentos
{
    public class CestoCompraProdutos : tblCestoCompraProdutos
    {
        /// <summary>
        /// The only Errors value is none, and CanUpdate/CanDelete reset this field to it, so
        /// NoError is true after either call.
        /// </summary>
        CestoCompraProdutos.Errors Error = CestoCompraProdutos.Errors.none;

        /// <summary>
        /// Lazy holder resolved from refProduto by the Produto property; it is built with a Produto
        /// bound to the application database, not to the database passed to the constructor.
        /// </summary>
        QuabeLor.Data.Lazy<Produto> _Produto = new QuabeLor.Data.Lazy<Produto>(new Produto(Sige3AppBase.Database));
        Documento _fac;

        public CestoCompraProdutos(Sige3Database db) : base(db) { }

        public static CestoCompraProdutos GetByID(long id)
        {
            var r = new CestoCompraProdutos(Sige3AppBase.Database);
            if (r.Select(id))
                return r;
            return null;
        }
        public override string ErrorMsg() { return ErrorMsg(Error); }
        public string ErrorMsg(CestoCompraProdutos.Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }
        }
        public enum Errors
        {
            none
        }
        public override bool NoError
        {
            get { return Error == CestoCompraProdutos.Errors.none; }
        }
        public override bool CanUpdate()
        {
            Error = CestoCompraProdutos.Errors.none;
            return NoError;
        }
        public override bool CanDelete()
        {
            Error = CestoCompraProdutos.Errors.none;
            return NoError;
        }
        public string ProdutoNome { get { return Produto == null ? "" : Produto.Descricao; } }
        public override IDBEntityListBase GetListInstance()
        {
            return new CestoCompraProdutosList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
        public string Factura
        {
            get
            {
                // Only a found document is cached; when refFactura matches nothing, every read
                // repeats the lookup and returns "".
                if (_fac == null)
                    _fac = Documento.GetByID(Sige3AppBase.Database, refFactura);
                return _fac != null ? _fac.Descricao : "";
            }

        }

        /// <summary>
        /// The setter copies the holder's ID back into refProduto, so assigning a product also
        /// changes the stored reference.
        /// </summary>
        public Produto Produto { get { return _Produto.GetValue(refProduto); } set { _Produto.SetValue(value); refProduto = _Produto.ID; } }


        /// <summary>
        /// Returns false without writing anything when the consumption-without-booking billing
        /// parameter is off; otherwise returns whether Insert produced a positive id.
        /// </summary>
        public static bool RegistarCestoCompra(Utilizadores.Utilizador ut, Produtos.Produto p, DateTime data, Data.Sige3.tblRefeicaoHistorico historico = null)
        {
            if (MioApplication.SIGE.Refeitorio.Params.ConsumoSemMarcacaoParaFacturacao == false)
                return false;

            var ete = ut.GetBusiness();
            Escaloes.ItblEscalaoRefeicao er = ete.GetEscalaoRefeicao(data);
            PrecoRefeicao pr = ut.GetRefeicoes(null).GetPrecoRefeicao(p, er);

            CestoCompraProdutos ctp = new CestoCompraProdutos(Sige3AppBase.Database);
            ctp.refUtilizador = ut.UtilizadorID;
            ctp.refProduto = p.ID;
            ctp.Facturado = false;
            ctp.Data = data;
            // When no bracket price exists for this product, the line falls back to the product's
            // base price with VAT; otherwise it uses the bracket price without penalty.
            ctp.Valor = pr == null ? p.PrecoBaseComIva : pr.PrecoSemMulta;
            ctp.Quantidade = 1;
            ctp.Obs = QuabeLor.Strings.MioResources.Consumo + " - " + QuabeLor.Strings.MioResources.Refeicao;

            if (historico != null)
                ctp.refRefeicaoHistorico = historico.ID;
            return ctp.Insert() > 0;
        }

        /// <summary>
        /// Returns the first line linked to the history record, or null; historico must not be null
        /// since its ID is read directly.
        /// </summary>
        public static CestoCompraProdutos GetByRefeicaoHistorico(Produtos.Refeicoes.RefeicaoHistorico historico)
        {
            var l = new CestoCompraProdutosList(Sige3AppBase.Database);
            l.SelectByrefRefeicaoHistorico(historico.ID);
            if (l.Count > 0)
                return l[0];
            return null;
        }
    }
}
