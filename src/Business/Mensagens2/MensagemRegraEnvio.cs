using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Mensagens2
{
	/// <summary>
	/// A sending rule: the message types (Comunicado, Informativa, Mensagem, Pergunta) that the
	/// senders linked to it may send.
	/// </summary>
	public class MensagemRegraEnvio : QuabeLor.Data.Sige3.tblMensagemRegraEnvio
	{
		public MensagemRegraEnvio.Errors Error;

		public enum Errors
		{
			none,
		}

		public MensagemRegraEnvio(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }

		public override string ErrorMsg() { return ""; }

		public override bool NoError { get { return Error == Errors.none; } }

		public override bool CanUpdate()
		{
			this.Error = Errors.none;
			return this.NoError;
		}

		public override bool CanDelete()
		{
			this.Error = Errors.none;
			return this.NoError;
		}

		public override QuabeLor.Data.IDBEntityListBase GetListInstance()
		{
			return new MensagemRegraEnvioList(this.Database);
		}

		public override string DisplayName
		{
			get { return Nome; }
		}
	}
}
