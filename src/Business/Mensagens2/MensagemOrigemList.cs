using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Mensagens2
{
    public class MensagemOrigemList : tblMensagemOrigemList<MensagemOrigem>
    {
        public MensagemOrigemList(Sige3Database db) : base(db) { }

        protected override MensagemOrigem CreateItem(Sige3Database database)
        {
            return new MensagemOrigem(database);
        }

        /// <summary>
        /// The messages of the sender that have been sent (DataEnvio set).
        /// </summary>
        public void SelectEnviadasByRemetente(long remetente)
        {
            SelectByRemetente(remetente);
            RemoveAll(m => m.DataEnvio.Year < 1900);
        }
    }
}
