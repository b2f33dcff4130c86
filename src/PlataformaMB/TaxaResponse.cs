/*
 * Fee reply shape: allowed amount range, fee, success flag and server message.
 */
namespace QuabeLor.PlataformaMB
{
    public class TaxaResponse
    {
        public decimal MontanteMinimo { get; set; }
        public decimal MontanteMaximo { get; set; }
        public decimal Taxa { get; set; }
        public bool Ok { get; set; }
        public string Message { get; set; }
    }
}
