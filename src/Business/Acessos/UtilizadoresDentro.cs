/*
 * Binds the types for users currently inside to the shared application database. It also offers
 * two factory methods that create and fill a list in one call: GetAll loads every row, and
 * GetByUtilizadorTipo filters by user type.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Acessos
{
    public class UtilizadoresDentro : clsUtilizadoresDentro
    {
        public UtilizadoresDentro()
            : base(Sige3AppBase.Database)
        {
        }
    }

    public class UtilizadoresDentroList : clsUtilizadoresDentroList<UtilizadoresDentro>
    {
        public UtilizadoresDentroList()
            : base(Sige3AppBase.Database)
        {
        }

        protected override UtilizadoresDentro CreateItem(Sige3Database database)
        {
            return new UtilizadoresDentro();
        }

        public static UtilizadoresDentroList GetAll()
        {
            UtilizadoresDentroList c = new UtilizadoresDentroList();
            c.SelectAll();
            return c;
        }

        public static UtilizadoresDentroList GetByUtilizadorTipo(UtilizadorTipos utilizadorTipo)
        {
            UtilizadoresDentroList c = new UtilizadoresDentroList();
            // Passes the enum's underlying integer value to the base query.
            c.SelectByUtilizadorTipo((int)utilizadorTipo);
            return c;
        }
    }
}
