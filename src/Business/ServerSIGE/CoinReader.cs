namespace QuabeLor.Business.ServerSIGE
{
    /// <summary>
    /// Server notification "CoinReader|…": a coin reader event.
    /// </summary>
    public class CoinReader : FrameNotification
    {
        public CoinReader(string frame)
            : base(frame)
        {
        }
    }
}
