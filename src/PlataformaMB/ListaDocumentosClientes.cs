using System.Collections.Generic;

namespace QuabeLor.PlataformaMB
{
    /// <summary>
    /// The top-up documents sent to the payment platform in one request.
    /// </summary>
    public class ListaDocumentosClientes
    {
        public List<DocumentosCliente> Lista { get; set; }
    }
}
