using QuabeLor.Hardware;

namespace QuabeLor.Business.Hardware.Perifericos
{
    /// <summary>
    /// A card read: the card and the device that read it (null when typed or given in code).
    /// </summary>
    public class HardCardReader
    {
        public HardCardReader(Sige3Periferico periferico, Card card)
        {
            Periferico = periferico;
            Card = card;
        }

        public Sige3Periferico Periferico { get; private set; }

        public Card Card { get; private set; }
    }
}
