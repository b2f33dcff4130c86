using System;

namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// Whether a product can be sold: the failure codes say why not (no product or user, not
    /// for sale, out of stock, not for that account, restricted, outside its sale hours, a meal
    /// past its deadline, or another rule's text).
    /// </summary>
    public class ProdutoVendaResult : ResultBase<ProdutoVendaResult.Results>
    {
        public enum Results
        {
            Ok,
            ProdutoNull,
            UtilizadorNull,
            Bloqueado,
            Esgotado,
            ContaInvalida,
            Restricao,
            ForaDeHorario,
            ForaDePrazo,
            ErrorMessage
        }

        private ProdutoVendaResult(Results result) : base(result) { }
        private ProdutoVendaResult(Results result, string detalhe) : base(result, detalhe) { }

        public static ProdutoVendaResult Ok() { return new ProdutoVendaResult(Results.Ok); }
        public static ProdutoVendaResult ProdutoNull() { return new ProdutoVendaResult(Results.ProdutoNull); }
        public static ProdutoVendaResult UtilizadorNull() { return new ProdutoVendaResult(Results.UtilizadorNull); }
        public static ProdutoVendaResult Bloqueado() { return new ProdutoVendaResult(Results.Bloqueado); }
        public static ProdutoVendaResult Esgotado(string produto) { return new ProdutoVendaResult(Results.Esgotado, produto); }
        public static ProdutoVendaResult ContaInvalida() { return new ProdutoVendaResult(Results.ContaInvalida); }
        public static ProdutoVendaResult Restricao() { return new ProdutoVendaResult(Results.Restricao); }
        public static ProdutoVendaResult ForaDeHorario() { return new ProdutoVendaResult(Results.ForaDeHorario); }
        public static ProdutoVendaResult ForaDePrazo() { return new ProdutoVendaResult(Results.ForaDePrazo); }
        public static ProdutoVendaResult ErrorMessage(string mensagem) { return new ProdutoVendaResult(Results.ErrorMessage, mensagem); }
    }
}
