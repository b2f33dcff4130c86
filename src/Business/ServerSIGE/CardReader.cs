namespace QuabeLor.Business.ServerSIGE
{
    /// <summary>
    /// Server notification "CardReader|…": a card read at a reader the server drives.
    /// </summary>
    public class CardReader : FrameNotification
    {
        public CardReader(string frame)
            : base(frame)
        {
        }
    }
}
