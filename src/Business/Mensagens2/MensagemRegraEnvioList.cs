/*
 * Typed list of sending rules; CreateItem turns each loaded row into a MensagemRegraEnvio on the
 * database it is given.
 */
namespace QuabeLor.Business.Mensagens2
{
	/// <summary>
	/// A list of sending rules.
	/// </summary>
	public class MensagemRegraEnvioList :
		QuabeLor.Data.Sige3.tblMensagemRegraEnvioList<MensagemRegraEnvio>
	{
		public MensagemRegraEnvioList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }

		protected override MensagemRegraEnvio CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
		{
			return new MensagemRegraEnvio(database);
		}
	}
}
