using System.Collections.Generic;

namespace QuabeLor.Business.SEPAS.Receive
{
    /// <summary>
    /// A SEPA payment status report (pain.002) the bank returns for a direct-debit file: which
    /// file it answers (OrgnlMsgId) and the status of each transaction.
    /// </summary>
    public class Document
    {
        public CustomerPaymentStatusReport CstmrPmtStsRpt { get; set; } = new CustomerPaymentStatusReport();

        public class CustomerPaymentStatusReport
        {
            public OriginalGroup OrgnlGrpInfAndSts { get; set; } = new OriginalGroup();
            public OriginalPayment OrgnlPmtInfAndSts { get; set; } = new OriginalPayment();
        }

        /// <summary>The file answered: its message id (GrpHdr/MsgId when it was sent).</summary>
        public class OriginalGroup
        {
            public string OrgnlMsgId { get; set; }
        }

        public class OriginalPayment
        {
            public List<TxInfAndSts> TxInfAndSts { get; set; } = new List<TxInfAndSts>();
        }
    }
}
