using QuabeLor.Data.Sige3;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.EntregaIncrementals;
using QuabeLor.Business.Pendentes.Vendas;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Compostos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Senhas;
using QuabeLor.Business.Taxes;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.ArtigosApoio;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Data;
using QuabeLor.Utils;
using QuabeLor.Business.Config;
using QuabeLor.BusinessLayer.IOs;

namespace QuabeLor.Business.Documentos.Integracoes
{
	/// <summary>
	/// Integra um documento de extorno de entrega de numerário
	/// </summary>
	internal class EntregaNumerarioExtorno
	{
		#region Integração
		/// <summary>
		/// Valida se é possível integrar o documento
		/// </summary>
		internal static IntegracaoResult CanIntegrar(Documento doc, Documento docorigem) {

			// The cash check runs before the incremental-delivery check, so a closed register is
			// reported before any delivery problem.
			IntegracaoResult nintegr = null;

            nintegr =IntegracaoUtils.CanIntegrarComCaixa(doc, null);
            if (!nintegr.IsOk()) return nintegr;
			
            // The reversal is refused if the incremental deliveries of the original document
            // cannot be cancelled.
            nintegr = EntregaIncrementalList.CanExtornar(doc, docorigem);
			if (!nintegr.IsOk()) return nintegr;

			return nintegr;
			
		}

		/// <summary>
		/// Integra O Documento
		/// </summary>
		/// <param name="doc">Documento a integrar</param>
		/// <returns>Resultado</returns>
		internal static IntegracaoResult Integrar(Integracao di, Documento doc, Documento docorigem) {
			IntegracaoResult nintegr = null;

			// The cash movement is posted before the deliveries are cancelled; if cancelling
			// fails, the cash posting has already been added to the integration.
			nintegr = IntegracaoUtils.IntegrarComCaixa(di, doc, null, 0, null);
			if (!nintegr.IsOk()) return nintegr;

            // A failed cancellation is reported as a ticket error, the same result the invoice
            // reversal uses.
            if (EntregaIncrementalList.Anular(doc, docorigem)) {
                
            } else
                return IntegracaoResult.NaoPodeAnularSenha();
			
			return IntegracaoResult.Ok();
		}

		/// <summary>
		/// Valida se é possível desintegrar o documento
		/// </summary>
		internal static IntegracaoResult CanDesintegrar(Documento doc) {
            // Same rule as the delivery itself: once the register is closed the reversal cannot be
            // undone.
            if (doc.refFechoCaixa > 0) return IntegracaoResult.CaixaFechado();
			return IntegracaoResult.Ok();
		}
		
		/// <summary>
		/// Desintegra o Documento
		/// </summary>
		/// <param name="doc">Documento a desintegrar</param>
		/// <returns>Resultado</returns>
		internal static IntegracaoResult Desintegracao(Documento doc) {
			// Undoes the posting, then soft-deletes each payment so the register no longer counts
			// it.
			doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);
			foreach (DocumentoPagamento pay in doc.Pagamentos) {
				pay.deleted = Deleteds.Deleted;
				pay.Update();
			}
			return IntegracaoResult.Ok();
		}
		#endregion
	}
}
