namespace Business.MeoWallet
{
    /// <summary>
    /// Answer to a Multibanco reference request: the payment's entity and reference.
    /// </summary>
    public class MBPayment
    {
        public MBReference Multibanco { get; set; }
    }
}
