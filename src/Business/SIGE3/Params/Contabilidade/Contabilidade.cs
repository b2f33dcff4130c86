/*
 * Exposes the accounting parameters as typed properties and keeps no fields, so a changed stored
 * parameter is seen on the next read. Ledger accounts pass the parameter's long value to
 * Plano.Select on the application's shared database. The product goes through Produto.GetByID, the
 * options through AsBool and the account code prefixes through AsString.
 */
namespace QuabeLor.Business.SIGE3.Params.Contabilidade
{
	/// <summary>
	/// Accounting settings: the ledger accounts documents post to, the prefixes of the account
	/// codes made for new users and clients, and posting options. Every value is read again from
	/// the stored settings on each access; an account ID that matches no row gives null.
	/// </summary>
	public class Contabilidade
	{
		/// <summary>
		/// Plano.Select is called again on every access, so a caller that needs the account several
		/// times can keep it in a local.
		/// </summary>
		public Business.Planos.Plano ContaVales
		{
			get { return Business.Planos.Plano.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.ContaVales.AsLong); }
		}

		public Business.Planos.Plano ContaDocumentosInternos
		{
			get { return Business.Planos.Plano.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.ContaDocumentosInternos.AsLong); }
		}

		public Business.Planos.Plano ContaVendaCaucoes
		{
			get { return Business.Planos.Plano.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.ContaVendaCaucoes.AsLong); }
		}

		public Business.Planos.Plano ContaRegularizacaoCredito
		{
			get { return Business.Planos.Plano.Select(QuabeLor.Sige3.Business.Sige3AppBase.Database, BusinessLayer.Config.ConfigParam.ContaRegularizacaoCredito.AsLong); }
		}

		/// <summary>
		/// Looked up through Produto.GetByID with the parameter's long value and no database
		/// argument, unlike the Plano lookups above.
		/// </summary>
		public Business.Produtos.Produto CarregamentoProdutoFaturaSimplificada
		{
			get { return Business.Produtos.Produto.GetByID(BusinessLayer.Config.ConfigParam.CarregamentoProdutoFaturaSimplificada.AsLong); }
		}

		/// <summary>
		/// A separate parameter from the product above, so either can be set without the other.
		/// </summary>
		public bool CarregamentoFaturaSimplificada
		{
			get { return BusinessLayer.Config.ConfigParam.CarregamentoFaturaSimplificada.AsBool; }
		}

		public bool ModosPagamentoActivos
		{
			get { return BusinessLayer.Config.ConfigParam.ModosPagamentoActivos.AsBool; }
		}

		public bool ObrigaObsCredito
		{
			get { return BusinessLayer.Config.ConfigParam.ObrigaObsCredito.AsBool; }
		}

		public bool UsaProcessoPlano
		{
			get { return BusinessLayer.Config.ConfigParam.UsaProcessoPlano.AsBool; }
		}

		public bool VendaADinheiroNaContaCorrente
		{
			get { return BusinessLayer.Config.ConfigParam.VendaADinheiroNaContaCorrente.AsBool; }
		}

		/// <summary>
		/// Prefixes are returned as stored, with no trimming, default or check here, so code that
		/// builds account codes gets the value as it is.
		/// </summary>
		public string ContaNormalPrefix
		{
			get { return BusinessLayer.Config.ConfigParam.ContaNormalPrefix.AsString; }
		}

		public string ContaClientePrefix
		{
			get { return BusinessLayer.Config.ConfigParam.ContaClientePrefix.AsString; }
		}

		public string ContaSubsidiadaPrefix
		{
			get { return BusinessLayer.Config.ConfigParam.ContaSubsidiadaPrefix.AsString; }
		}

		public string ContaVisitasEstudoPrefix
		{
			get { return BusinessLayer.Config.ConfigParam.ContaVisitasEstudoPrefix.AsString; }
		}

		public string ContaLivrosPrefix
		{
			get { return BusinessLayer.Config.ConfigParam.ContaLivrosPrefix.AsString; }
		}

		public string ContaSMSPrefix
		{
			get { return BusinessLayer.Config.ConfigParam.ContaSMSPrefix.AsString; }
		}

		public string ContaAutoConsumoPrefix
		{
			get { return BusinessLayer.Config.ConfigParam.ContaAutoConsumoPrefix.AsString; }
		}

		public string ContaSuplementosPrefix
		{
			get { return BusinessLayer.Config.ConfigParam.ContaSuplementosPrefix.AsString; }
		}

		public string ContaSIGAPrefix
		{
			get { return BusinessLayer.Config.ConfigParam.ContaSIGAPrefix.AsString; }
		}

		/// <summary>
		/// Like the other prefixes, read again on each access with nothing applied here.
		/// </summary>
		public string ContaParaFaturacaoPrefix
		{
			get { return BusinessLayer.Config.ConfigParam.ContaParaFaturacaoPrefix.AsString; }
		}
	}
}
