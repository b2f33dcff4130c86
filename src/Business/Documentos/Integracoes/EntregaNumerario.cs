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
	/// Integra um documento de entrada de numerário
	/// </summary>
	internal class EntregaNumerario
	{
		#region Integração
		/// <summary>
		/// Valida se é possível integrar o documento
		/// </summary>
		internal static IntegracaoResult CanIntegrar(Documento doc) {
			// Both checks go through the cash path with no extra account, so a cash delivery needs
			// nothing but an open cash register to be posted.
			return IntegracaoUtils.CanIntegrarComCaixa(doc, null);
		}

		/// <summary>
		/// Integra O Documento
		/// </summary>
		/// <param name="doc">Documento a integrar</param>
		/// <returns>Resultado</returns>
		internal static IntegracaoResult Integrar(Integracao di, Documento doc) {
			// Posts only through the cash register with no extra account and a zero amount
			// argument; the document lines are not posted one by one here.
			return IntegracaoUtils.IntegrarComCaixa(di, doc, null, 0, null);
		}

		/// <summary>
		/// Valida se é possível desintegrar o documento
		/// </summary>
		internal static IntegracaoResult CanDesintegrar(Documento doc) {
            // A document counted in a closed register cannot be reversed, because the register
            // totals would no longer match.
            if (doc.refFechoCaixa > 0) return IntegracaoResult.CaixaFechado();
			return IntegracaoResult.Ok();
		}
		
		/// <summary>
		/// Desintegra o Documento
		/// </summary>
		/// <param name="doc">Documento a desintegrar</param>
		/// <returns>Resultado</returns>
		internal static IntegracaoResult Desintegracao(Documento doc) {
			// The stored procedure undoes the posting first; then every payment is soft-deleted,
			// so the payments stay in the table but drop out of the register.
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
