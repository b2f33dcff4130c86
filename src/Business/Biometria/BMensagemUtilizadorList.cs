/*
 * Binds the base user-message list to BMensagemUtilizador, so the rows it loads become those items
 * on the list's database.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// The terminal messages of users (Utilizador.GetMensagemBiometria).
    /// </summary>
    public class BMensagemUtilizadorList : BioUtilizadorMensagemList<BMensagemUtilizador>
    {
        public BMensagemUtilizadorList(Sige3Database db) : base(db)
        {
        }

        protected override BMensagemUtilizador CreateItem(Sige3Database database)
        {
            return new BMensagemUtilizador(database);
        }
    }
}
