using System;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Terceiros;

namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// A sales document as the shared sale, meal and user logic sees it: its key and header
    /// (counterpart, description, where and by whom), its lines, and inserting, posting and
    /// reversing it.
    /// </summary>
    public interface ItblDocumento
    {
        long ID { get; }
        long DocumentoID { get; }
        string Descricao { get; set; }
        bool DescricaoAutomatica { get; set; }
        string NumAsStr { get; }
        string Nome { get; set; }
        string Morada { get; set; }
        string NIF { get; set; }
        decimal Total { get; }
        QuabeLor.Types.Enums2.TiposDocumento TipoDocumentoTipo { get; }
        long refPosto { get; set; }
        long refOperador { get; set; }
        long refDocumentoExtorno { get; set; }
        long refUtilizadorConta { get; set; }
        Posto Posto { get; }
        ItblDocumentoLinhaList Linhas { get; }

        DocumentoBusinessBase GetBusiness();
        ItblTerceiro GetTerceiroBase();
        bool Select(long id);
        void FillOperacoesDiversas(TipoDocumentoSerie serie, DateTime dt);
        InsertAndIntegrateResult InsertAndIntegrate(bool TransStart);
        InsertAndIntegrateResult UpdateAndIntegrate(bool TransStart, Plano caixaOrigem = null);
        InsertAndIntegrateResult InsertAndIntegrateExtorno(bool TransStart, ItblDocumento doc, bool VerificaSeEstornado = true);
        InsertAndIntegrateResult ForcaAnulaEmUtilizador(ItblDocumento doc, ItblDocumentoLinhaList lista, ItblTerceiro terceiro, ItblUtilizadorConta conta, string descricao);
    }
}
