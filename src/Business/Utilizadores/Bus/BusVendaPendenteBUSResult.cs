/*
 * Pairs a ResultBase outcome code with the pending bus sale it concerns; IsOK and the IsOk
 * override both reduce to Result being Results.OK.
 */
using QuabeLor.Business.Pendentes.Vendas;

namespace QuabeLor.Business.Utilizadores.Bus
{
    /// <summary>
    /// The pending bus sale that pays a boarding, or why none does.
    /// </summary>
    public class BusVendaPendenteBUSResult : ResultBase<BusVendaPendenteBUSResult.Results>
    {
        public enum Results
        {
            OK,
            ErroParagem,
            SemViagensValidas
        }

        public BusVendaPendenteBUSResult(Results result, VendaPendenteBUS venda) : base(result)
        {
            VendaPendenteBUS = venda;
        }

        public VendaPendenteBUS VendaPendenteBUS { get; private set; }

        public bool IsOK()
        {
            return Result == Results.OK;
        }

        /// <summary>
        /// Overriding the base check lets code that works through ResultBase get the same answer as
        /// callers of IsOK.
        /// </summary>
        public override bool IsOk()
        {
            return IsOK();
        }
    }
}
