using System;

namespace Business.MeoWallet
{
    /// <summary>
    /// Body of a Multibanco reference request, named after WalletClient's arguments.
    /// </summary>
    public class MBPaymentRequest
    {
        public decimal Valor { get; set; }

        public string Moeda { get; set; }

        public DateTime Validade { get; set; }

        public string Documento { get; set; }

        public string Cliente { get; set; }

        public string Email { get; set; }
    }
}
