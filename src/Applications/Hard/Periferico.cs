using QuabeLor.Hardware;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Applications.Hard
{
    /// <summary>
    /// A device attached to the workstation (card reader, display, door board …). A reader
    /// passes each card it reads to the application through Hardware.CardReaders.
    /// </summary>
    public abstract class Periferico
    {
        public long ID { get; set; }
        public string Nome { get; set; }
        public HardwareTipos Tipo { get; set; }

        /// <summary>
        /// Access point the device serves, and the direction of passage it records.
        /// </summary>
        public long refAcessoPonto { get; set; }
        public AccessTypes io { get; set; }

        public virtual bool IsCardReader
        {
            get { return false; }
        }

        /// <summary>
        /// True when the device reads the QR codes of the system sysid.
        /// </summary>
        public virtual bool ReadsQRCode(string sysid)
        {
            return false;
        }

        /// <summary>
        /// True when the two fingerprint templates are of the same finger; only biometric readers
        /// can tell.
        /// </summary>
        public virtual bool CompareFingerPrint(byte[] template1, byte[] template2)
        {
            return false;
        }

        protected void RaiseCardReaded(Card card)
        {
            MioApplicationBase.Hardware.CardReaders.Raise(this, card);
        }
    }
}
