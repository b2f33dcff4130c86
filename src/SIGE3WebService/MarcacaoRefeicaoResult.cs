/*
 * Plain data holder pairing an Ok/Message outcome with a booking count and cost.
 */
namespace SIGE3WebService
{
    public class MarcacaoRefeicaoResult
    {

        public bool Ok { get; set; }
        public string Message { get; set; }

        public int NumeroMarcacoes { get; set; }
        public decimal Custo { get; set; }

    }
}
