using System;

namespace Business.MeoWallet
{
    /// <summary>
    /// MEO Wallet client for the calls the tree makes: asking for a Multibanco reference for an
    /// invoice. Goes through HCLient (JSON, "WalletPT key" authorization); every call returns a
    /// RequestResult instead of throwing.
    /// </summary>
    public class WalletClient
    {
        private readonly HCLient _client;

        public WalletClient(string baseUrl, string apiKey)
        {
            // HCLient joins base and path as they are: the path below brings the slash.
            _client = new HCLient((baseUrl ?? "").TrimEnd('/')) { MerchantApiKey = apiKey };
        }

        /// <summary>
        /// Asks for a Multibanco reference of the amount for the invoice id, valid until expires;
        /// customer id and e-mail are optional. The answer carries the entity and reference.
        /// </summary>
        public RequestResult<MBPayment> StartReferenceRequest(decimal amount, string extInvoiceId, DateTime expires, string extCustomerId, string extEmail, ISO4217CurrencyCodes currency)
        {
            MBPaymentRequest pedido = new MBPaymentRequest
            {
                amount = amount,
                currency = currency.ToString(),
                expires = expires.ToString("yyyy-MM-ddTHH:mm:sszzz"),
                ext_invoiceid = extInvoiceId,
                ext_customerid = extCustomerId,
                ext_email = extEmail
            };
            return _client.Post<MBPayment, MBPaymentRequest>("/api/v2/mb/pay", pedido);
        }
    }
}
