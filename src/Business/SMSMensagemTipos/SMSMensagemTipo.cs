/*
 * Message template entity with a subject, a body and a TipoSMS kind, which agendas and processing
 * records read their text from. Before an update, Tipo must not be Desconhecido. Tipo wraps the
 * stored integer as the enum.
 */
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Business.Config;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums;
namespace QuabeLor.Business.SMSMensagemTipos
{
	public class SMSMensagemTipo:tblSMSMensagemTipo
	{
		public SMSMensagemTipo(Sige3Database db) : base(db) {}
		public static SMSMensagemTipo GetByID(long id)
		{
			SMSMensagemTipo sMSMensagemTipo = new SMSMensagemTipo(Sige3AppBase.Database);
			sMSMensagemTipo.Select(id);
			return sMSMensagemTipo;
		}
		public enum Errors
		{
			none,
			TipoInvalido,
			TamanhoInvalido
		}
		private Errors Error;
		public override string ErrorMsg()
		{
			return ErrorMsg(this.Error);
		}
		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
				case Errors.TipoInvalido:
					return MioResources.Tem_de_seleccionar_o_tipo;
				case Errors.TamanhoInvalido:
					return MioResources.O_tamanho_mensagem_demasiado_grande_;
			}
			return "";
		}
		public override bool NoError
		{
			get { return this.Error == Errors.none; }
		}
		public override bool CanUpdate()
		{
			this.Error = Errors.none;
			// Only the type is checked here; Error is cleared first, so the NoError test in this
			// line always passes.
			if(this.NoError && this.Tipo == TipoSMS.Desconhecido) this.Error = Errors.TipoInvalido;
			return this.NoError;
		}
		public override bool CanDelete()
		{
			this.Error = Errors.none;
			return this.NoError;
		}
		public override IDBEntityListBase GetListInstance() { return new SMSMensagemTipoList(Database); }
		
		public override string DisplayName
		{
			get { return Nome; }
		}
		
		public QuabeLor.Types.Enums.TipoSMS Tipo
		{
			get { return (QuabeLor.Types.Enums.TipoSMS)base.Tipo; }
			set { base.Tipo = (int)value; }
		}


		/// <summary>
		/// Joins subject and body with a newline and skips whichever is empty. Example: Assunto
		/// "A", Texto "B" gives "A\nB"; no Assunto gives "B"; both empty gives "".
		/// </summary>
		public string TextoCompleto
		{
			get { return (!string.IsNullOrEmpty(this.Assunto) ? this.Assunto + "\n" : "") + (!string.IsNullOrEmpty(this.Texto) ? this.Texto : ""); }
		}
	}
}
