using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.CAES
{
    /// <summary>
    /// An economic activity code (CAE): code and name, printed on the documents of the POS pages
    /// that use it.
    /// </summary>
    public class CAE : tblCAE
    {
        public CAE(Sige3Database db)
            : base(db)
        {
        }

        public static CAE GetByID(Sige3Database db, long id)
        {
            if (id == 0) return null;
            CAE c = new CAE(db);
            if (!c.Select(id)) return null;
            return c;
        }
    }
}
