using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// A deposit paid by a user: the sale document that charged it, what it was for, the amount
    /// and, once returned, the document that gave it back.
    /// </summary>
    public class Caucao : tblCaucao
    {
        public Caucao(Sige3Database db)
            : base(db)
        {
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new CaucaoList(Database);
        }
    }
}
