/*
 * Loads an escalão record by ID for the product interface; with a private constructor, GetByID is
 * the only way in and returns null when Select fails.
 */
using NLog;
using QuabeLor.Business.Escaloes;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Sige3.Escaloes
{
    public class EscalaoProduto : dbEscalao, ItblEscalaoProduto
    {
        private EscalaoProduto(Sige3Database db)
            : base(db)
        { }

        public static EscalaoProduto GetByID(Sige3Database db, long id)
        {
            var rec = new EscalaoProduto(db);
            if (!rec.Select(id))
                return null;

            return rec;
        }
    }
}
