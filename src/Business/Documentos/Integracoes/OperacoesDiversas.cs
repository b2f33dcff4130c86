/*
 * Posts miscellaneous operations, documents that contain only plan-account lines and text lines,
 * straight to the accounts named on each line. CanIntegrar rejects any product, discount or result
 * line as inconsistent, and any unknown line type. Undoing is refused once the document belongs to
 * a cash closing, and otherwise only the account entries are removed.
 */
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Planos;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos.Integracoes;

namespace QuabeLor.Business.Documentos.Integracoes
{
#pragma warning disable 1591
    class OperacoesDiversas
    {
        internal static IntegracaoResult CanIntegrar(Documento doc)
        {
            for (int i = 0; i < doc.Linhas.Count; i++)
            {
                DocumentoLinha line = doc.Linhas[i];
                switch (line.Tipo)
                {
                    case DocumentoLinhaTipos.PlanoContas:
                        // The check looks at the plan reference rather than the loaded plan, so a
                        // line with a non-zero reference passes even though Integrar posts
                        // line.Plano.
                        if (line.refPlano == 0)
                            return IntegracaoResult.Linha_PlanoNull();
                        break;
                    case DocumentoLinhaTipos.Texto:
                        break;
                    case DocumentoLinhaTipos.Produto:
                    case DocumentoLinhaTipos.Desconto:
                    case DocumentoLinhaTipos.Resultado:
                        // These line types have no posting rule in Integrar, so they are refused
                        // here rather than posted to a wrong or null account.
                        return IntegracaoResult.LinhaTipoInconsistente();
                    default:
                        return IntegracaoResult.LinhaTipoDesconhecido();
                }
            }
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Integrar(Integracao di, Documento doc)
        {
            // Every plan-account line is posted as is, text lines are skipped, so the line amounts
            // must already balance.
            for (int i = 0; i < doc.Linhas.Count; i++)
            {
                DocumentoLinha line = doc.Linhas[i];
                if (line.Tipo == DocumentoLinhaTipos.Texto)
                    continue;
                // The sign of each amount is kept as entered. Example: lines of 200 on one plan
                // and -200 on another post exactly those two entries.
                di.AddCC(line.Plano, doc, line.PrecoUnitario);
            }

            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult CanDesintegrar(Documento doc)
        {
            // A document already counted in a cash closing cannot be undone.
            if (doc.refFechoCaixa > 0)
                return IntegracaoResult.CaixaFechado();

            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Desintegracao(Documento doc)
        {
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);
            return IntegracaoResult.Ok();
        }
    }
#pragma warning restore 1591
}
