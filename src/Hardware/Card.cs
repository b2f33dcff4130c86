namespace QuabeLor.Hardware
{
    /// <summary>
    /// A card as a reader gives it: its printed number (or a user ID), its serial, the ID number
    /// read from an identity card, a fingerprint template, or a password typed with it.
    /// </summary>
    public class Card
    {
        public Card()
        {
        }

        /// <summary>
        /// manual: the number is typed by the operator, not read from the card.
        /// </summary>
        public Card(bool manual)
        {
            Manual = manual;
        }

        /// <summary>
        /// userID: the number is a user's ID, not a card number.
        /// </summary>
        public Card(string number, bool userID)
        {
            Number = number;
            UserID = userID;
        }

        public string Number { get; set; }
        public bool Manual { get; set; }
        public bool UserID { get; set; }
        public string Serial { get; set; }
        public byte[] Serialbytes { get; set; }
        public string BI { get; set; }
        public string Senha { get; set; }

        public void SetCardNumber(string number)
        {
            Number = number;
        }

        public bool HasNumber
        {
            get { return !string.IsNullOrEmpty(Number); }
        }

        public bool HasSerial
        {
            get { return !string.IsNullOrEmpty(Serial); }
        }

        public bool HasSenha
        {
            get { return !string.IsNullOrEmpty(Senha); }
        }
    }
}
