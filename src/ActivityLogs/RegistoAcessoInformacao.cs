using QuabeLor.Data.Sige3;

namespace QuabeLor.ActivityLogs
{
    /// <summary>
    /// One row of the information-access log: what was created, changed or deleted (Crud, Tabela,
    /// Detalhe), about which user, and from which machine.
    /// </summary>
    public class RegistoAcessoInformacao : tblRegistoAcessoInformacao
    {
        public RegistoAcessoInformacao(Sige3Database db) : base(db) { }
    }
}
