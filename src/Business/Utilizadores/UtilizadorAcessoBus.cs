/*
 * Thin subclasses that bind the tbl base classes to a Sige3Database; the list overrides CreateItem
 * so its items are UtilizadorAcessoBus instances built with the database it is given.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores
{
    public class UtilizadorAcessoBus : tblUtilizadorAcessoBus
    {
        public UtilizadorAcessoBus(Sige3Database db)
            : base(db)
        {
        }
    }

    public class UtilizadorAcessoBusList : tblUtilizadorAcessoBusList<UtilizadorAcessoBus>
    {
        public UtilizadorAcessoBusList(Sige3Database db)
            : base(db)
        {
        }

        protected override UtilizadorAcessoBus CreateItem(Sige3Database database)
        {
            return new UtilizadorAcessoBus(database);
        }
    }
}
