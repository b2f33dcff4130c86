/*
 * Typed list of Parentesco rows, the list type a Parentesco's GetListInstance returns; its items
 * use the database passed in.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Parentescos
{
    /// <summary>
    /// Kinds of kinship.
    /// </summary>
    public class ParentescoList : tblParentescoList<Parentesco>
    {
        public ParentescoList(Sige3Database db)
            : base(db)
        {
        }

        protected override Parentesco CreateItem(Sige3Database database)
        {
            return new Parentesco(database);
        }
    }
}
