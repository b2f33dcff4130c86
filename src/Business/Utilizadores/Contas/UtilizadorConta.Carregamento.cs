using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.Utilizadores.Contas
{
    /// <summary>
    /// UtilizadorConta: top-up without payment lines.
    /// </summary>
    public partial class UtilizadorConta
    {
        /// <summary>
        /// Tops up the account by total, dated as the POS dates (local or server time), with no
        /// payment lines.
        /// </summary>
        public ActionResult<Documento> Carregamento(bool TransStart, decimal total)
        {
            return Carregamento(TransStart, total, (QuabeLor.Business.Documentos.Tipos.DocumentoPagamentoList)null);
        }
    }
}
