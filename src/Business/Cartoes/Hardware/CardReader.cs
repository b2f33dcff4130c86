/*
 * Turns card numbers into Cartao objects and passes each read to one listener taken from a stack
 * of connected handlers. Connect pushes a handler and Disconnect removes it; a read goes only to
 * the most recently connected handler still attached, so a handler connected on top of another
 * receives reads until it disconnects. Reads come from a hardware card event or from Manual, which
 * builds a manual card from a typed number. CardReaderItem only pairs a read callback with an
 * error callback.
 */
using System.Collections.Generic;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Hardware.Perifericos;

namespace QuabeLor.Business.Cartoes.Hardware
{
    public class CardReader
    {
        /// <summary>
        /// Stack of listeners: the last element is the active one, and the same delegate may appear
        /// more than once.
        /// </summary>
        List<EventReaded> oldRead = new List<EventReaded>();
        internal CardReader()
        {
        }


        /// <summary>
        /// A hardware read that does not resolve to a Cartao raises nothing.
        /// </summary>
        void CardReaders_OnCard(HardCardReader card, AccessTypes tipo)
        {
            Cartao c1 = Cartao.GetCartao(card);
            if (c1 != null)
                RaiseOnRead(c1, false, tipo);
        }

        #region Connect/Disconnect

        public void Connect(EventReaded onRead)
        {
            oldRead.Add(onRead);
        }
        public void Disconnect(EventReaded onRead)
        {
            RemoveRead(onRead);
        }
        void RemoveRead(EventReaded onRead)
        {
            int i = IndexOfRead(onRead);
            if (i > -1)
                oldRead.RemoveAt(i);
        }
        /// <summary>
        /// Searches from the end, so when a delegate was connected twice, Disconnect removes the
        /// later copy first. Delegate == compares target and method, so a new but equal delegate
        /// instance also matches.
        /// </summary>
        int IndexOfRead(EventReaded onRead)
        {
            for (int i = oldRead.Count - 1; i >= 0; i--)
            {
                if (onRead == oldRead[i])
                    return i;
            }
            return -1;
        }

        #endregion

        public delegate void EventReaded(Cartao card, bool manual, AccessTypes tipo);

        public Cartao GetCartao(string CardNumber)
        {
            QuabeLor.Hardware.Card c = new QuabeLor.Hardware.Card();
            c.SetCardNumber(CardNumber);

            HardCardReader card = new HardCardReader(null, c);
            return Cartao.GetCartao(card);
        }
        public Cartao GetCartaoManual(string CardNumber)
        {
            QuabeLor.Hardware.Card c = new QuabeLor.Hardware.Card(true);
            c.SetCardNumber(CardNumber);

            HardCardReader card = new HardCardReader(null,c);
            return Cartao.GetCartao(card);
        }

        /// <summary>
        /// The listener is called whenever the card is found, even when it has no user, with tipo
        /// set to none; the return value is true only when the card also has a Utilizador.
        /// </summary>
        public bool Manual(string CardNumber)
        {
            Cartao cc= GetCartaoManual(CardNumber);
            if (cc != null)
                RaiseOnRead(cc, true, AccessTypes.none);

            return (cc != null && cc.Utilizador != null);
        }

        /// <summary>
        /// With no listener connected the read is dropped without notice.
        /// </summary>
        private void RaiseOnRead(Cartao card, bool manual, AccessTypes tipo)
        {
            if (oldRead.Count > 0)
                oldRead[oldRead.Count - 1](card, manual, tipo);
        }
    }

    public class CardReaderItem
    {
        Utilizador_CardReader.EventReaded _CardReaded;
        Utilizador_CardReader.EventError _Error;

        public CardReaderItem(Utilizador_CardReader.EventReaded CardReaded, Utilizador_CardReader.EventError Error)
        {
            _CardReaded = CardReaded;
            _Error = Error;
        }

        public Utilizador_CardReader.EventReaded CardReaded
        {
            get { return _CardReaded; }
        }

        public Utilizador_CardReader.EventError Error
        {
            get { return _Error; }
        }
    }
}
