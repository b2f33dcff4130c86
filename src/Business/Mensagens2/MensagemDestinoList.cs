/*
 * Typed list of message receiver rows, which CreateItem builds as MensagemDestino entities on the
 * database it is given.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Mensagens2
{
    public class MensagemDestinoList : tblMensagemDestinoList<MensagemDestino>
    {
        public MensagemDestinoList(Sige3Database db) : base(db) { }

        protected override MensagemDestino CreateItem(Sige3Database database)
        {
            return new MensagemDestino(database);
        }

        /// <summary>
        /// The messages the user received (an empty list for null).
        /// </summary>
        public void SelectByDestinatario(Utilizador ut)
        {
            // Clearing first means a null user leaves the list empty rather than keeping rows from
            // an earlier select.
            Clear();
            if (ut == null) return;
            SelectByDestinatario(ut.ID);
        }
    }
}
