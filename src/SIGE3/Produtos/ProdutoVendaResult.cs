/*
 * Carries the outcome of a product sale attempt as one Results value. The constructor is private,
 * so every instance comes from one of the four static factories.
 */
namespace QuabeLor.Sige3.Produtos
{
    public class ProdutoVendaResult
    {
        public enum Results
        {
            /// <summary>
            /// none is only the field's initial value; each factory replaces it with one of the
            /// other four values.
            /// </summary>
            none, Ok, Bloqueado, Esgotado, UtilizadorNull
        }

        Results _result = Results.none;

        ProdutoVendaResult(Results result)
        {
            _result = result;
        }

        public Results Result
        {
            get
            {
                return _result;
            }
        }

        public bool IsOk()
        {
            return _result == Results.Ok;
        }

        /// <summary>
        /// The only public factory; Ok, Bloqueado and Esgotado can be created only inside this
        /// assembly.
        /// </summary>
        public static ProdutoVendaResult UtilizadorNull()
        {
            return new ProdutoVendaResult(Results.UtilizadorNull);
        }

        internal static ProdutoVendaResult Ok()
        {
            return new ProdutoVendaResult(Results.Ok);
        }

        internal static ProdutoVendaResult Bloqueado()
        {
            return new ProdutoVendaResult(Results.Bloqueado);
        }

        internal static ProdutoVendaResult Esgotado()
        {
            return new ProdutoVendaResult(Results.Esgotado);
        }
    }
}
