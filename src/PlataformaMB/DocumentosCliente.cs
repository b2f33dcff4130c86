using System;

namespace QuabeLor.PlataformaMB
{
    /// <summary>
    /// A top-up document sent to the payment platform (/CallBack/RegistaDocumentos).
    /// </summary>
    public class DocumentosCliente
    {
        public string Descricao { get; set; }
        public long refUtilizador { get; set; }
        public DateTime Data { get; set; }
        public decimal Valor { get; set; }
    }
}
