/*
 * Plain data holder for an accounting result: Ok and Message report the outcome, alongside debit
 * and credit for an account, month and year.
 */
namespace SIGE3WebService
{
    public class ContabilidadeResult
    {

        public bool Ok { get; set; }
        public string Message { get; set; }

        public long Conta { get; set; }
        public int Mes { get; set; }
        public int Ano { get; set; }
        public decimal Debito { get; set; }
        public decimal Credito { get; set; }

    }
}
