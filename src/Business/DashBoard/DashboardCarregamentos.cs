/*
 * Holds four string values, Conta and Saldos each paired with Normal and Subsidiada, with no
 * logic.
 */
namespace QuabeLor.Business.DashBoard
{
    public class DashboardCarregamentos
    {
        public string ContaNormal { get; set; }
        public string ContaSubsidiada { get; set; }
        public string SaldosNormal { get; set; }
        public string SaldosSubsidiada { get; set; }
    }
}
