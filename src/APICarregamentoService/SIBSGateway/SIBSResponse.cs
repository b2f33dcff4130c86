namespace APICarregamentoService.SIBSGateway
{
    /// <summary>
    /// The gateway's answer to a payment request: its result, the merchant's transaction id and,
    /// for a Multibanco reference, the entity and reference.
    /// </summary>
    public class SIBSResponse
    {
        public SIBSResult result { get; set; }

        public string merchantTransactionId { get; set; }

        public SIBSResultDetails resultDetails { get; set; }
    }
}
