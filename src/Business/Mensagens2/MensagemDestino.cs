using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Mensagens2
{
    /// <summary>
    /// A message as one receiver (refDestinatario) has it, with when it was read and answered.
    /// </summary>
    public class MensagemDestino : tblMensagemDestino
    {
        public MensagemDestino(Sige3Database db) : base(db) { }

        public override IDBEntityListBase GetListInstance()
        {
            return new MensagemDestinoList(Database);
        }
    }
}
