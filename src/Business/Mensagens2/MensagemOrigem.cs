using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Grupos;

namespace QuabeLor.Business.Mensagens2
{
    /// <summary>
    /// A message as written by its sender (refRemetente); each receiver gets a MensagemDestino
    /// row when the message is sent to them.
    /// </summary>
    public class MensagemOrigem : tblMensagemOrigem
    {
        public MensagemOrigem(Sige3Database db) : base(db) { }

        /// <summary>
        /// Sends the message to the user: the message is saved when new, and the user gets a
        /// receiver row. False when a save fails.
        /// </summary>
        public bool Enviar(Utilizador ut)
        {
            if (ut == null) return false;
            if (ID == 0 && Insert() <= 0) return false;
            var d = new MensagemDestino(Database);
            d.refMensagemOrigem = ID;
            d.refDestinatario = ut.ID;
            return d.Insert() > 0;
        }

        /// <summary>
        /// Sends the message to every user of the group.
        /// </summary>
        public bool Enviar(UtilizadorGrupo grupo)
        {
            bool ok = true;
            foreach (Utilizador ut in grupo.Utilizadores) ok &= Enviar(ut);
            return ok;
        }

        /// <summary>
        /// Sends the message to every user of the class.
        /// </summary>
        public bool Enviar(Turma turma)
        {
            bool ok = true;
            foreach (Utilizador ut in turma.Utilizadores) ok &= Enviar(ut);
            return ok;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new MensagemOrigemList(Database);
        }

        public override string DisplayName => Assunto;
    }
}
