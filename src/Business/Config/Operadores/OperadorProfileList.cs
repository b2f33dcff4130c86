/*
 * Typed list of an operator's security-profile links. GetByOperador reads them through the
 * application's shared database.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Config.Operadores
{
    public class OperadorProfileList : secOperadorProfileList<OperadorProfile>
    {
        public OperadorProfileList(Sige3Database db) : base(db) { }

        protected override OperadorProfile CreateItem(Sige3Database database)
        {
            return new OperadorProfile(database);
        }

        /// <summary>
        /// The operator's profile links, read from the database.
        /// </summary>
        public static OperadorProfileList GetByOperador(Operador op)
        {
            var l = new OperadorProfileList(Sige3AppBase.Database);
            // A null operator yields an empty list instead of an exception.
            if (op != null) l.SelectRowByOperador(op.ID);
            return l;
        }
    }
}
