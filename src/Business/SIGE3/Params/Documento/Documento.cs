namespace QuabeLor.Business.SIGE3.Params.Documento
{
	/// <summary>
	/// Document printing options, read again from the stored settings on each access.
	/// </summary>
	public class Documento
	{
		public bool ImprimeDescontoNaDescricao
		{
			get { return BusinessLayer.Config.ConfigParam.ImprimeDescontoNaDescricao.AsBool; }
		}

		public bool ImprimeDividaCliente
		{
			get { return BusinessLayer.Config.ConfigParam.ImprimeDividaCliente.AsBool; }
		}

		public bool ImprimeReciboVendaDinheiro
		{
			get { return BusinessLayer.Config.ConfigParam.ImprimeReciboVendaDinheiro.AsBool; }
		}
	}
}
