/*
 * Loads an escalão record by ID for the meal interface. The constructor is private, so instances
 * come only from GetByID, which returns null when Select finds no row.
 */
using NLog;
using ItblEscalaoRefeicao = QuabeLor.Business.Escaloes.ItblEscalaoRefeicao;
using QuabeLor.Business.Escaloes;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Sige3.Escaloes
{
    public class EscalaoRefeicao : dbEscalao, ItblEscalaoRefeicao
    {
        private EscalaoRefeicao(Sige3Database db)
            : base(db)
        { }

        public static EscalaoRefeicao GetByID(Sige3Database db, long id)
        {
            var rec = new EscalaoRefeicao(db);
            if (!rec.Select(id))
                return null;

            return rec;
        }
    }
}
