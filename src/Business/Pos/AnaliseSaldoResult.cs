namespace QuabeLor.Business.Pos
{
    /// <summary>
    /// Outcome of checking an account balance against a sale. SoComTransferencia means the sale
    /// can go ahead only by moving money between the account's two parts: Value1 is the balance
    /// that still pays the second (subsidised) price and Value2 the amount to move; the
    /// document lines consume both through RemoveValues as they are priced.
    /// </summary>
    public class AnaliseSaldoResult : ResultBase<AnaliseSaldoResult.Results>
    {
        public enum Results
        {
            Ok,
            Insuficiente,
            SoComTransferencia,
            LimiteDiarioExcedido,
            TipoContaInvalido
        }

        private decimal _value1;
        private decimal _value2;

        private AnaliseSaldoResult(Results result) : base(result) { }

        public decimal Value1
        {
            get { return _value1; }
        }

        public decimal Value2
        {
            get { return _value2; }
        }

        /// <summary>
        /// Ok, or payable once the transfer is made.
        /// </summary>
        public bool IsOkWithTransferencia()
        {
            return _result == Results.Ok || _result == Results.SoComTransferencia;
        }

        public void RemoveValues(decimal value1, decimal value2)
        {
            _value1 -= value1;
            _value2 -= value2;
        }

        public override string GetErrorMsg()
        {
            string msg = base.GetErrorMsg();
            if (_result == Results.Insuficiente && _value2 != 0)
                msg += ": " + MioConv.ToStr(_value2);
            return msg;
        }

        public static AnaliseSaldoResult Ok() { return new AnaliseSaldoResult(Results.Ok); }
        public static AnaliseSaldoResult Insuficiente() { return new AnaliseSaldoResult(Results.Insuficiente); }

        /// <summary>
        /// Not enough balance; falta is the amount missing.
        /// </summary>
        public static AnaliseSaldoResult Insuficiente(decimal falta)
        {
            AnaliseSaldoResult r = new AnaliseSaldoResult(Results.Insuficiente);
            r._value2 = falta;
            return r;
        }

        public static AnaliseSaldoResult SoComTransferencia(decimal saldo, decimal transferir)
        {
            AnaliseSaldoResult r = new AnaliseSaldoResult(Results.SoComTransferencia);
            r._value1 = saldo;
            r._value2 = transferir;
            return r;
        }

        public static AnaliseSaldoResult LimiteDiarioExcedido() { return new AnaliseSaldoResult(Results.LimiteDiarioExcedido); }
        public static AnaliseSaldoResult TipoContaInvalido() { return new AnaliseSaldoResult(Results.TipoContaInvalido); }
    }
}
