using QuabeLor.Strings;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Pendentes.Vendas;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Compostos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Taxes;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.ArtigosApoio;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Data;
using QuabeLor.Utils;
using QuabeLor.Business.Senhas;
using QuabeLor.BusinessLayer.IOs;
using QuabeLor.Business.Entidades;

namespace QuabeLor.Business.Documentos.Integracoes
{
	/// <summary>
	/// Integra um documento de venda a cliente
	/// </summary>
	internal class FacturaCliente
	{
		#region Integração
		/// <summary>
		/// Valida se é possível integrar o documento
		/// </summary>
		internal static IntegracaoResult CanIntegrar(Documento doc) {
			// All sale rules live in IntegrarVenda; this class only picks the account to post
			// against.
			return Business.Documentos.Integracoes.IntegrarVenda.CanIntegrar(doc);
		}

		/// <summary>
		/// Integra O Documento
		/// </summary>
		/// <param name="doc">Documento a integrar</param>
		/// <returns>Resultado</returns>
		internal static IntegracaoResult Integrar(Integracao di, Documento doc, bool integraStock) {
            // The third party's account wins over the user's plan; with neither set, reading
            // doc.Conta.Plano throws.
            return Business.Documentos.Integracoes.IntegrarVenda.Integrar(di, doc, doc.Terceiro != null ? doc.Terceiro.Conta : doc.Conta.Plano, integraStock);
		}

		/// <summary>
		/// Valida se é possível desintegrar o documento
		/// </summary>
		internal static IntegracaoResult CanDesintegrar(Documento doc) {
			return Business.Documentos.Integracoes.IntegrarVenda.CanDesintegrar(doc);
		}
		
		/// <summary>
		/// Desintegra o Documento
		/// </summary>
		/// <param name="doc">Documento a desintegrar</param>
		/// <returns>Resultado</returns>
		internal static IntegracaoResult Desintegracao(Documento doc) {
			return Business.Documentos.Integracoes.IntegrarVenda.Desintegrar(doc);
		}

		/// <summary>
		/// Needs doc.Terceiro with an account; with no third party this throws instead of falling
		/// back to the user's plan.
		/// </summary>
		internal static IntegracaoResult IntegrarApenasContas(Integracao di, Documento doc) {
			return Business.Documentos.Integracoes.IntegrarVenda.IntegrarApenasContas(di, doc, doc.Terceiro.Conta);
		}
		#endregion
	}
}
