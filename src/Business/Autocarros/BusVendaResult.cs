using System;

namespace QuabeLor.Business.Autocarros
{
    /// <summary>
    /// Whether a bus pass or ticket can be sold; the failure codes name what is missing or which rule refused (outside the sale window, already bought, preceding period not bought).
    /// </summary>
    public class BusVendaResult : ResultBase<BusVendaResult.Results>
    {
        public enum Results
        {
            Ok,
            PasseNull,
            PeriodoNull,
            BilheteNull,
            UtilizadorNull,
            PeriodoInvalido,
            JaComprou,
            UtilizadorNaoAutorizado,
        }

        private BusVendaResult(Results result) : base(result) { }
        private BusVendaResult(Results result, string detalhe) : base(result, detalhe) { }

        public static BusVendaResult Ok() { return new BusVendaResult(Results.Ok); }
        public static BusVendaResult PasseNull() { return new BusVendaResult(Results.PasseNull); }
        public static BusVendaResult PeriodoNull() { return new BusVendaResult(Results.PeriodoNull); }
        public static BusVendaResult BilheteNull() { return new BusVendaResult(Results.BilheteNull); }
        public static BusVendaResult UtilizadorNull() { return new BusVendaResult(Results.UtilizadorNull); }
        public static BusVendaResult PeriodoInvalido() { return new BusVendaResult(Results.PeriodoInvalido); }
        public static BusVendaResult JaComprou() { return new BusVendaResult(Results.JaComprou); }
        public static BusVendaResult UtilizadorNaoAutorizado() { return new BusVendaResult(Results.UtilizadorNaoAutorizado); }
    }
}
