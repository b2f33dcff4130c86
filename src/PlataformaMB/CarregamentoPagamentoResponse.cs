namespace QuabeLor.PlataformaMB
{
    /// <summary>
    /// The payment platform's answer to a top-up request (/api/PedidoCarregamento).
    /// </summary>
    public class CarregamentoPagamentoResponse
    {
    }
}
