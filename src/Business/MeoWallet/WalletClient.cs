using System;

namespace Business.MeoWallet
{
    /// <summary>
    /// Own code written from its caller (Business/Documentos/DocumentoMultibanco), not from the
    /// wallet maker's documentation: asks the wallet service for a Multibanco reference for a
    /// document. Goes through HCLient (JSON, "WalletPT key" authorization); every call returns a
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
        /// Asks for a Multibanco reference of the amount for the document id, valid until the
        /// date; client and e-mail are optional. The answer carries the entity and reference.
        /// </summary>
        public RequestResult<MBPayment> StartReferenceRequest(decimal valor, string documento, DateTime validade, string cliente, string email, ISO4217CurrencyCodes moeda)
        {
            MBPaymentRequest pedido = new MBPaymentRequest
            {
                Valor = valor,
                Moeda = moeda.ToString(),
                Validade = validade,
                Documento = documento,
                Cliente = cliente,
                Email = email
            };
            return _client.Post<MBPayment, MBPaymentRequest>("/referencias", pedido);
        }
    }
}
