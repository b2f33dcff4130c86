/*
 * Entity for a message shown to one user in which every validation check passes: ErrorMsg is
 * empty, NoError, CanUpdate and CanDelete are always true, and its list type is
 * BMensagemUtilizadorList over the same database.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// A message a terminal shows to one user, for a number of days or of repetitions.
    /// </summary>
    public class BMensagemUtilizador : BioUtilizadorMensagem
    {
        public BMensagemUtilizador(Sige3Database db) : base(db)
        {
            // A new message starts as not deleted.
            deleted = Deleteds.NotDeleted;
        }

        public override string ErrorMsg()
        {
            return "";
        }

        public override bool NoError
        {
            get { return true; }
        }

        public override bool CanUpdate()
        {
            return true;
        }

        public override bool CanDelete()
        {
            return true;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BMensagemUtilizadorList(Database);
        }

        public override string DisplayName
        {
            get { return Mensagem; }
        }
    }
}
