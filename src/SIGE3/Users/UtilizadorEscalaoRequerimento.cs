using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Sige3.Users
{
    /// <summary>
    /// A user's application for an escalão, dated Data and valid until Validade.
    /// </summary>
    public class UtilizadorEscalaoRequerimento : tblUtilizadorEscalaoRequerimento
    {
        public UtilizadorEscalaoRequerimento(Sige3Database db) : base(db) { }

        public override IDBEntityListBase GetListInstance()
        {
            return new UtilizadorEscalaoRequerimentoList(Database);
        }
    }
}
