namespace QuabeLor.PlataformaMB
{
    /// <summary>
    /// The payment platform's answer to a reference request: the Multibanco entity and
    /// reference to pay to, and the least amount it takes.
    /// </summary>
    public class PedidoReferenciaResponse
    {
        public string Entidade { get; set; }
        public string Referencia { get; set; }
        public decimal MontanteMinimo { get; set; }
    }
}
