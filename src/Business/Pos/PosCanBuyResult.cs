namespace QuabeLor.Business.Pos
{
    /// <summary>
    /// Whether a POS line can go on a purchase (stock entry) document: only plain products can;
    /// the other codes name the line type that was refused.
    /// </summary>
    public class PosCanBuyResult : ResultBase<PosCanBuyResult.Results>
    {
        public enum Results
        {
            Ok,
            TipoRefeicao,
            TipoBus,
            TipoParquePos,
            TipoParquePre,
            TipoDesconhecido
        }

        private PosCanBuyResult(Results result) : base(result) { }

        public static PosCanBuyResult Ok() { return new PosCanBuyResult(Results.Ok); }
        public static PosCanBuyResult TipoRefeicao() { return new PosCanBuyResult(Results.TipoRefeicao); }
        public static PosCanBuyResult TipoBus() { return new PosCanBuyResult(Results.TipoBus); }
        public static PosCanBuyResult TipoParquePos() { return new PosCanBuyResult(Results.TipoParquePos); }
        public static PosCanBuyResult TipoParquePre() { return new PosCanBuyResult(Results.TipoParquePre); }
        public static PosCanBuyResult TipoDesconhecido() { return new PosCanBuyResult(Results.TipoDesconhecido); }
    }
}
