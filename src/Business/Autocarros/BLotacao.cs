/*
 * Binds the BusLotacao row to Sige3AppBase.Database and re-exposes its integer Tipo as the
 * BusLotacaoTipos enum, casting in both directions.
 */
using QuabeLor.Business.Autocarros.Enums;
using QuabeLor.Sige3.Business;


namespace QuabeLor.Business.Autocarros
{
	public class BLotacao : QuabeLor.Data.Sige3.BusLotacao, QuabeLor.Data.IWebCustomObject, QuabeLor.Data.IWebObject
	{
		public BLotacao() : base(Sige3AppBase.Database)
		{
		}



		public new BusLotacaoTipos  Tipo { get { return (BusLotacaoTipos)base.Tipo; } set { base.Tipo = (int)value; } }

		public object GetListInstance() { return new BLotacaoList(); }

        public System.Type GetMyType { get { return GetType(); } }
    }
}
