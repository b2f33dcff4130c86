using System.Collections.Generic;
using QuabeLor.Applications.Hard.CardReaders;

namespace QuabeLor.Applications.Hard
{
    /// <summary>
    /// The devices of the running application, and the listeners of their card reads.
    /// </summary>
    public class HardwareList : List<Periferico>
    {
        private readonly CardReaderList _cardReaders = new CardReaderList();

        public CardReaderList CardReaders
        {
            get { return _cardReaders; }
        }

        /// <summary>
        /// The first card reader, or null.
        /// </summary>
        public Periferico GetCardReader()
        {
            return Find(p => p.IsCardReader);
        }

        /// <summary>
        /// The first device that reads this system's QR codes, or null.
        /// </summary>
        public Periferico GetQRCode(string sysid)
        {
            return Find(p => p.ReadsQRCode(sysid));
        }
    }
}
