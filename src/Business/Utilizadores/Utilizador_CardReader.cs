/*
 * Routes card reads from Cartao.CardReader to subscribers kept in oldRead. Connect adds a
 * CardReaderItem and hooks OnCardRead to the reader. Disconnect unhooks it and removes the newest
 * entry with the same read delegate. On a read, only the last-connected subscriber is told: it
 * receives the card's user, or its error callback receives a message when the card has no user.
 */
using System.Collections.Generic;
using QuabeLor.Business.Cartoes;
using QuabeLor.Types;
using QuabeLor.Hardware;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Business.Hardware.Perifericos;
using QuabeLor.Business.Cartoes.Hardware;

namespace QuabeLor.Business.Utilizadores
{
    public class Utilizador_CardReader
    {
        /// <summary>
        /// Used as a stack, where the last entry is the subscriber that receives reads.
        /// </summary>
        List<CardReaderItem> oldRead = new List<CardReaderItem>();

        public Utilizador_CardReader()
        { }

        Utilizador GetUtilizador(Cartao card)
        {
            // A null card yields no user.
            if (card == null)
                return null;

            return card.Utilizador;
        }
        void OnCardRead(Cartao card, bool manual, QuabeLor.Types.Enums2.AccessTypes tipo)
        {
            Utilizador ut = GetUtilizador(card);
            // Only the most recently connected item is notified.
            if (oldRead.Count > 0 && ut != null)
                oldRead[oldRead.Count - 1].CardReaded(ut, manual, tipo);

            // The error callback is optional; it is null when the one-argument Connect was used.
            if (ut == null && oldRead[oldRead.Count - 1].Error != null)
                oldRead[oldRead.Count - 1].Error(MioResources.CartaoSemUtilizadorAtribuido);
        }
        public void Connect(EventReaded onRead, EventError onError)
        {
            oldRead.Add(new CardReaderItem(onRead, onError));
            Cartao.CardReader.Connect(OnCardRead);
        }
        public void Connect(EventReaded onRead)
        {
            oldRead.Add(new CardReaderItem(onRead, null));
            Cartao.CardReader.Connect(OnCardRead);
        }
        public void Disconnect(EventReaded onRead)
        {
            Cartao.CardReader.Disconnect(OnCardRead);
            RemoveRead(onRead);
        }
        void RemoveRead(EventReaded onRead)
        {
            int index = IndexOfRead(onRead);
            if (index > -1)
                oldRead.RemoveAt(index);
        }
        int IndexOfRead(EventReaded onRead)
        {
            // Searches from the end, so the newest matching registration is the one removed.
            // Delegates compare equal when their target and method match.
            for (int i = oldRead.Count - 1; i >= 0; i--)
                if (onRead == oldRead[i].CardReaded)
                    return i;

            return -1;
        }
        public bool Manual(string cardNumber)
        {
            return Cartao.CardReader.Manual(cardNumber);
        }
        public delegate void EventError(string Msg);
        public delegate void EventReaded(Utilizador ut, bool manual, QuabeLor.Types.Enums2.AccessTypes tipo);
        public delegate void EventSerial(string serial);

        public delegate void EventHardCard(Sige3Periferico periferico, Card card);
        public delegate void EventCard(Cartao card, bool manual);
        public delegate void EventCardExtended(Cartao card, bool manual, Sige3Periferico periferico);
        public delegate void EventReadedExtended(Utilizador ut, Sige3Periferico periferico);
    }
}
