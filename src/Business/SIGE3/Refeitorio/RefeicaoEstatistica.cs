/*
 * Business types over the tblRefeicaoEstatisticas table. RefeicaoEstatistica adds nothing to its
 * base row. RefeicaoEstatisticasList adds a select by DatePeriod and makes the base list build
 * RefeicaoEstatistica items.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Data;

//Não alterar namespace
namespace QuabeLor.Business.SIGE3.Refeitorio
{
    public class RefeicaoEstatistica : QuabeLor.Data.Sige3.tblRefeicaoEstatisticas
    {
        public RefeicaoEstatistica(Sige3Database DataBase)
            : base(DataBase)
        {

        }
    }

    public class RefeicaoEstatisticasList : QuabeLor.Data.Sige3.tblRefeicaoEstatisticasList<RefeicaoEstatistica>
    {
        public RefeicaoEstatisticasList(Sige3Database Database)
            : base(Database)
        {

        }

        public void SelectEntreDatas(DatePeriod dp)
        {
            // Empties the list before ByData loads the rows between dp.Inicio and dp.Fim, so rows
            // from an earlier call are gone.
            Clear();
            this.ByData(dp.Inicio, dp.Fim);
        }

        protected override RefeicaoEstatistica CreateItem(Sige3Database database)
        {
            return new RefeicaoEstatistica(database);
        }
    }
}
