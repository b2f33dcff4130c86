using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.UtilizadorFiliacaos
{
    /// <summary>
    /// A user's parents: names, contacts, addresses and NIFs of father (Pai) and mother (Mae).
    /// </summary>
    public class UtilizadorFiliacao : tblUtilizadorFiliacao, IExternalEntity
    {
        public UtilizadorFiliacao(Sige3Database db) : base(db) { }

        /// <summary>
        /// The outside key of the parents is the user's (ExternalID of refUtilizador; "" when the
        /// user is not found). Setting it changes nothing: the key is kept on the user.
        /// </summary>
        public string ExternalID
        {
            get
            {
                var ut = Utilizador.GetByID(Database, refUtilizador);
                return ut == null ? "" : ut.ExternalID;
            }
            set { }
        }

        /// <summary>
        /// Replaces the personal data (GDPR) as Utilizador.Ofuscar does for the user, and saves
        /// the row when it is stored.
        /// </summary>
        public bool Ofuscar()
        {
            Pai = "";
            Mae = "";
            TelefonePai = "";
            TelefoneMae = "";
            TelemovelPai = "";
            TelemovelMae = "";
            TelTrabalhoPai = "";
            TelTrabalhoMae = "";
            EmailPai = "";
            EmailMae = "";
            MoradaPai = ".";
            MoradaMae = ".";
            LocalidadePai = ".";
            LocalidadeMae = ".";
            CodigoPostalPai = ".";
            CodigoPostalMae = ".";
            NIFPai = "999999990";
            NIFMae = "999999990";
            if (ID == 0) return true;
            return UpdateRow();
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new UtilizadorFiliacaoList(Database);
        }
    }
}
