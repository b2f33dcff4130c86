/*
 * Plain data holder for a consumption result: Ok and Message report the outcome, and the other
 * properties carry Processo, the three dates and the four amounts.
 */
using System;

namespace SIGE3WebService
{
    public class ConsumoResult
    {

        public bool Ok { get; set; }
        public string Message { get; set; }

        public long Processo { get; set; }
        public DateTime DataProcessamento { get; set; }
        public DateTime DataInicio { get; set; }
        public DateTime DataFim { get; set; }
        public decimal ConsumoBar { get; set; }
        public decimal ConsumoPapelaria { get; set; }
        public decimal ConsumoRefeitorio { get; set; }
        public decimal Carregamento { get; set; }

    }


}
