using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Mensagens2
{
	/// <summary>
	/// Links a sending rule to its senders: a class, a year, a group or one user.
	/// </summary>
	public class MensagemRegraEnvioRemetente : QuabeLor.Data.Sige3.tblMensagemRegraEnvioRemetente
	{
		public MensagemRegraEnvioRemetente.Errors Error;

		public enum Errors
		{
			none,
		}

		public MensagemRegraEnvioRemetente(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }

		private QuabeLor.Data.Lazy<MensagemRegraEnvio> _MensagemRegraEnvio = new QuabeLor.Data.Lazy<MensagemRegraEnvio>(new MensagemRegraEnvio(Sige3AppBase.Database));
		/// <summary>
		/// The rule named by refMensagemRegraEnvio, loaded on first use.
		/// </summary>
		public MensagemRegraEnvio MensagemRegraEnvio
		{
			get { return _MensagemRegraEnvio.GetValue(this.refMensagemRegraEnvio); }
		}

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
			return new MensagemRegraEnvioRemetenteList(this.Database);
		}

		public override string DisplayName
		{
			get { return ""; }
		}
	}
}
