namespace Business.MeoWallet
{
    /// <summary>
    /// Error body of the MEO Wallet API, read when a response is not the expected value.
    /// </summary>
    public class Error
    {
    }
}
