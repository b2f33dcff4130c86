using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Integracoes;
using System;

namespace QuabeLor.Business.Interfaces
{
    /// <summary>
    /// Parking stays that a document line pays for.
    /// </summary>
    public interface ItblAcessoParqueList
    {
        /// <summary>
        /// Marks the stays as paid by the line on the given date.
        /// </summary>
        IntegracaoResult InsertPagamento(ItblDocumentoLinha line, DateTime data);
    }
}
