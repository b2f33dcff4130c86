namespace Business.MeoWallet
{
    /// <summary>
    /// Body of a Multibanco reference request (API field names).
    /// </summary>
    public class MBPaymentRequest
    {
        public decimal amount { get; set; }

        public string currency { get; set; }

        public string expires { get; set; }

        public string ext_invoiceid { get; set; }

        public string ext_customerid { get; set; }

        public string ext_email { get; set; }
    }
}
