using System;

namespace QuabeLor.Business.ArtigosApoio
{
    /// <summary>
    /// Whether a user can take a support article: blocked for the user, or none left of the
    /// user's allowance.
    /// </summary>
    public class ArtigosApoioVendaResult : ResultBase<ArtigosApoioVendaResult.Results>
    {
        public enum Results
        {
            Ok,
            Bloqueado,
            Esgotado,
        }

        private ArtigosApoioVendaResult(Results result) : base(result) { }
        private ArtigosApoioVendaResult(Results result, string detalhe) : base(result, detalhe) { }

        public static ArtigosApoioVendaResult Ok() { return new ArtigosApoioVendaResult(Results.Ok); }
        public static ArtigosApoioVendaResult Bloqueado() { return new ArtigosApoioVendaResult(Results.Bloqueado); }
        public static ArtigosApoioVendaResult Esgotado() { return new ArtigosApoioVendaResult(Results.Esgotado); }
    }
}
