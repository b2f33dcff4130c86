using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.SIGE3.Refeitorio
{
    /// <summary>
    /// The meal statistics rows the canteen dashboard (DashboardRefeicoes) holds: the same rows
    /// as RefeicaoEstatisticasList.
    /// </summary>
    public class RefeicaoEstatisticas2List : RefeicaoEstatisticasList
    {
        public RefeicaoEstatisticas2List(Sige3Database db)
            : base(db)
        {
        }
    }
}
