namespace QuabeLor.Applications.Hard.CardReaders
{
    /// <summary>
    /// The listeners of the card reads of every reader of the application.
    /// </summary>
    public class CardReaderList
    {
        private event CardReadedHandler _readed;

        public void Connect(CardReadedHandler handler)
        {
            _readed += handler;
        }

        public void Disconnect(CardReadedHandler handler)
        {
            _readed -= handler;
        }

        internal void Raise(Periferico sender, object card)
        {
            var h = _readed;
            if (h != null)
                h(sender, card);
        }
    }
}
