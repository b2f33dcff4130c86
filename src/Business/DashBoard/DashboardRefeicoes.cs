/*
 * Carries a RefeicaoEstatisticas2List. The constructor creates it on Sige3AppBase.Database, so the
 * property is non-null until reassigned.
 */
using QuabeLor.Business.SIGE3.Refeitorio;

using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.DashBoard
{
    public class DashboardRefeicoes
    {  
        public DashboardRefeicoes()
        {
                RefeicoesEstatisticas = new RefeicaoEstatisticas2List(Sige3AppBase.Database);
        }
        
        public RefeicaoEstatisticas2List RefeicoesEstatisticas { get; set; }
    }
}
