/*
 * Plain data container holding five decimal amounts as auto-properties, each zero until set.
 */
namespace QuabeLor.WebServices.DataClasses
{
    public class WSSaldos
    {
        public decimal SaldoNormal { get; set; }
        public decimal SaldoSubsidiado { get; set; }
        public decimal SaldoArtigosApoio { get; set; }
        public decimal SaldoManuais { get; set; }
        public decimal SaldoVisitasEstudo { get; set; }
    }     
}
