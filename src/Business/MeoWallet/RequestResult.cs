namespace Business.MeoWallet
{
    /// <summary>
    /// Result of a call to the MEO Wallet API (HCLient): the value read (Value) when Ok, otherwise
    /// the API's error (Error) or the failure message (Message).
    /// </summary>
    public class RequestResult<T>
    {
        public bool Ok { get; set; }

        public T Value { get; set; }

        public Error Error { get; set; }

        public string Message { get; set; }
    }
}
