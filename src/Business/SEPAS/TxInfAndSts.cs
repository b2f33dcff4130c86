namespace QuabeLor.Business.SEPAS
{
    /// <summary>
    /// The status the bank gives one direct-debit transaction in a payment status report
    /// (pain.002 TxInfAndSts): the reason code, and the original transaction it answers.
    /// </summary>
    public class TxInfAndSts
    {
        public string OrgnlEndToEndId { get; set; }
        public StatusReason StsRsnInf { get; set; } = new StatusReason();
        public OriginalTransaction OrgnlTxRef { get; set; } = new OriginalTransaction();

        /// <summary>Reason of the status: an ISO code (Cd) or the bank's own (Prtry).</summary>
        public class StatusReason
        {
            public ReasonCode Rsn { get; set; } = new ReasonCode();
        }

        public class ReasonCode
        {
            public string Cd { get; set; }
            public string Prtry { get; set; }
        }

        /// <summary>The transaction as it was sent: amount, mandate, debtor and account.</summary>
        public class OriginalTransaction
        {
            public Amount Amt { get; set; } = new Amount();
            public Mandate MndtRltdInf { get; set; } = new Mandate();
            public Party Dbtr { get; set; } = new Party();
            public Account DbtrAcct { get; set; } = new Account();
        }

        public class Amount
        {
            public InstructedAmount InstdAmt { get; set; } = new InstructedAmount();
        }

        /// <summary>The amount as written in the file (Name) and its currency.</summary>
        public class InstructedAmount
        {
            public string Name { get; set; }
            public string Ccy { get; set; }
        }

        public class Mandate
        {
            public string MndtId { get; set; }
        }

        public class Party
        {
            public string Nm { get; set; }
        }

        public class Account
        {
            public AccountId Id { get; set; } = new AccountId();
        }

        public class AccountId
        {
            public string IBAN { get; set; }
        }
    }
}
