/*
 * Typed list of room blocks, where CreateItem gives the base list a SalaBloco on the list's
 * database for each row.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Salas
{
    public class SalaBlocoList : tblSalaBlocoList<SalaBloco>
    {
        public SalaBlocoList(Sige3Database db) : base(db) { }

        protected override SalaBloco CreateItem(Sige3Database database)
        {
            return new SalaBloco(database);
        }
    }
}
