/*
 * Record of one run of an SMS agenda for one user group, with links to the agenda, message type,
 * group and operator. Each link is loaded lazily from its stored reference ID, and each setter
 * writes that ID back. Setting SMSAgenda also sets the message type. Texto and Assunto prefer the
 * template's text over locally set values unless the type is Custom. An attachment can be read
 * from the path in AnexoFile.
 */
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Business.Config;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums;
using System.IO;
using QuabeLor.Business.SMSMensagemTipos;
using QuabeLor.Business.SMSAgendas;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Types;
namespace QuabeLor.Business.SMSProcessamentos
{
	public class SMSProcessamento:tblSMSProcessamento
	{
		public SMSProcessamento(Sige3Database db) : base(db) {}
		public static SMSProcessamento GetByID(long id)
		{
			SMSProcessamento sMSProcessamento = new SMSProcessamento(Sige3AppBase.Database);
			sMSProcessamento.Select(id);
			return sMSProcessamento;
		}
		public enum Errors
		{
			none,
			TipoInvalido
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
					return MioResources.Tem_de_escolher_um_tipo;
			}
			return "";
		}
		public override bool NoError
		{
			get { return this.Error == Errors.none; }
		}
		/// <summary>
		/// An update is refused while refSMSMensagemTipo is 0.
		/// </summary>
		public override bool CanUpdate()
		{
			this.Error = Errors.none;
			if(this.NoError && this.refSMSMensagemTipo == 0) this.Error = Errors.TipoInvalido;
			return this.NoError;
		}
		public override bool CanDelete()
		{
			this.Error = Errors.none;
			return this.NoError;
		}
		public override IDBEntityListBase GetListInstance() { return new SMSProcessamentoList(Database); }
		
		public string AnexoFile
		{
			get;
			set;
		}
		public override string DisplayName
		{
			get { return ""; }
		}
		private string _Texto;
		/// <summary>
		/// Returns the template's Texto when a non-Custom message type is linked, and otherwise the
		/// value last set. Assunto below follows the same rule.
		/// </summary>
		public string Texto
		{
			get 
			{
				return refSMSMensagemTipo != 0 && SMSMensagemTipo != null && SMSMensagemTipo.Tipo != TipoSMS.Custom ? SMSMensagemTipo.Texto : _Texto;
			}
			set { _Texto = value; }
		}
		private string _Assunto;
		public string Assunto
		{
			get 
			{
				return refSMSMensagemTipo != 0 && SMSMensagemTipo != null && SMSMensagemTipo.Tipo != TipoSMS.Custom ? SMSMensagemTipo.Assunto : _Assunto;
			}
			set { _Assunto = value; }
		}
		private Lazy<SMSMensagemTipos.SMSMensagemTipo> _SMSMensagemTipo = new Lazy<SMSMensagemTipos.SMSMensagemTipo>(new SMSMensagemTipos.SMSMensagemTipo(Sige3AppBase.Database));
		public SMSMensagemTipos.SMSMensagemTipo SMSMensagemTipo
		{
			get { return _SMSMensagemTipo.GetValue(this.refSMSMensagemTipo); }
			set
			{
				_SMSMensagemTipo.SetValue(value);
				this.refSMSMensagemTipo = _SMSMensagemTipo.ID;
			}
		}
		
		private Lazy<UtilizadoresConjuntos.UtilizadoresConjunto> _UtilizadoresConjunto = new Lazy<UtilizadoresConjuntos.UtilizadoresConjunto>(new UtilizadoresConjuntos.UtilizadoresConjunto(Sige3AppBase.Database));
		public UtilizadoresConjuntos.UtilizadoresConjunto UtilizadoresConjunto
		{
			get { return _UtilizadoresConjunto.GetValue(this.refUtilizadoresConjunto); }
			set
			{
				_UtilizadoresConjunto.SetValue(value);
				this.refUtilizadoresConjunto = _UtilizadoresConjunto.ID;
			}
		}
		
		private Lazy<SMSAgendas.SMSAgenda> _SMSAgenda = new Lazy<SMSAgendas.SMSAgenda>(new SMSAgendas.SMSAgenda(Sige3AppBase.Database));
		/// <summary>
		/// After storing the agenda and its ID, the setter copies the agenda's message type into
		/// SMSMensagemTipo, which also sets refSMSMensagemTipo.
		/// </summary>
		public SMSAgendas.SMSAgenda SMSAgenda
		{
			get { return _SMSAgenda.GetValue(this.refSMSAgenda); }
			set
			{
				_SMSAgenda.SetValue(value);
				this.refSMSAgenda = _SMSAgenda.ID;
				if(value != null) this.SMSMensagemTipo = value.SMSMensagemTipo;
			}
		}


		/// <summary>
		/// MemberwiseClone is shallow, so the copy shares the same lazy holders and linked objects
		/// with the original.
		/// </summary>
		public new SMSProcessamento Clone()
		{
			return MemberwiseClone() as SMSProcessamento;
		}
		
		private Lazy<Operador> _Operador = new Lazy<Operador>(new Operador(Sige3AppBase.Database));
		public Operador Operador
		{
			get { return _Operador.GetValue(this.refOperador); }
			set
			{
				_Operador.SetValue(value);
				this.refOperador = _Operador.ID;
			}
		}
		public string OperadorNome
		{
			get { return Operador == null ? "" : Operador.Nome; }
		}
		public int NotificacaoTipoAsInt
		{
			get;
			set;
		}
		
		/// <summary>
		/// Returns null when no path is set; otherwise reads the whole file, and File.ReadAllBytes
		/// throws if it cannot be read.
		/// </summary>
		public byte[] GetAnexo()
		{
			if(string.IsNullOrEmpty(AnexoFile)) return null;
			return File.ReadAllBytes(AnexoFile);
		}
	}
}
