/*
 * Holds a scheduled SMS rule and sends its message to each user in its linked user groups who
 * qualifies at the moment. Processar calls Process once per group. Process loads the agenda's SMS
 * list and the meal records once, then calls IsForProcessing for each user, which branches on the
 * message type into the entry and lunch checks. It then sends and logs each message. The first
 * qualifying user in a group creates one SMSProcessamento record that the rest of that call
 * shares.
 */
using System;
using System.Collections.Generic;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Business.Config;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Business.UtilizadoresConjuntos;
using QuabeLor.Business.SMSs;
using System.Diagnostics;
using QuabeLor.Business.SMSMensagemTipos;
using QuabeLor.Business.SMSProcessamentos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Schedule;
using QuabeLor.Business.Salas;
using QuabeLor.Business.Feriados;

namespace QuabeLor.Business.SMSAgendas
{
	public class SMSAgenda:tblSMSAgenda
	{	
		public static readonly DateTime nullDateTime = new DateTime(1800, 1, 1);
		
		private DateTime NextRun = nullDateTime;
		
		public SMSAgenda(Sige3Database db) : base(db) {}
		public static SMSAgenda GetByID(long id)
		{
			SMSAgenda sMSAgenda = new SMSAgenda(Sige3AppBase.Database);
			sMSAgenda.Select(id);
			return sMSAgenda;
		}
		public new QuabeLor.Business.SMS.NotificacaoTipo NotificacaoTipo
		{
			get
			{
				return (QuabeLor.Business.SMS.NotificacaoTipo)base.NotificacaoTipo;
			}
			set
			{
				base.NotificacaoTipo = (int)value;
			}
		}		
		public new int NotificacaoTipoAsInt
		{
			get
			{
				return base.NotificacaoTipo;
			}
			set
			{
				base.NotificacaoTipo = value;
			}
		}
		
		public enum Errors
		{
			none,
			TipoIválido,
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
				case Errors.TipoIválido:
					return MioResources.Tem_de_seleccionar_o_tipo;					
			}
			return "";
		}
		public override bool NoError
		{
			get { return this.Error == Errors.none; }
		}
		
		/// <summary>
		/// A missing message type reference and an unknown Tipo both give TipoIválido. Error is
		/// reset first so an earlier failure does not linger.
		/// </summary>
		public override bool CanUpdate()
		{
			this.Error = Errors.none;
			if (this.refSMSMensagemTipo == 0) this.Error = Errors.TipoIválido;
			else if (this.Tipo == TipoSMS.Desconhecido)	this.Error = Errors.TipoIválido;
			
			return this.NoError;
		}
		
		public override bool CanDelete()
		{
			this.Error = Errors.none;
			return this.NoError;
		}
		
		public override IDBEntityListBase GetListInstance() { return new SMSAgendaList(Database); }
		public override string DisplayName
		{
			get { return ""; }
		}
		private UtilizadoresConjuntos.UtilizadoresConjuntoList _UtilizadoresConjuntos;

		public override long Insert()
		{
			if(this.SMSMensagemTipo != null && this.SMSMensagemTipo.ID != 0)
				this.Tipo = this.SMSMensagemTipo.Tipo;
			
			return base.Insert();
		}
		
		public override bool Update()
		{
			if(this.SMSMensagemTipo != null && this.SMSMensagemTipo.ID != 0)
				this.Tipo = this.SMSMensagemTipo.Tipo;
			
			return base.Update();
		}
		
		/// <summary>
		/// Reading Tipo overwrites the stored value with the linked message type's Tipo whenever
		/// one with a non-zero ID is attached. A value set by hand therefore lasts only while no
		/// message type is linked, and Insert and Update copy it the same way.
		/// </summary>
		public TipoSMS Tipo
		{
			get
			{
				if(this.SMSMensagemTipo != null && this.SMSMensagemTipo.ID != 0)
				{
					base.Tipo = (int)this.SMSMensagemTipo.Tipo;
				}
				return (TipoSMS)base.Tipo;
			}
			set { base.Tipo = (int)value; }
		}
		
		/// <summary>
		/// Selected by this agenda's ID on first access and then cached, so the same object keeps
		/// returning that first list.
		/// </summary>
		public UtilizadoresConjuntos.UtilizadoresConjuntoList UtilizadoresConjuntos
		{
			get 
			{
				if(this._UtilizadoresConjuntos != null) return this._UtilizadoresConjuntos;
				this._UtilizadoresConjuntos = new UtilizadoresConjuntoList(Database);
				this._UtilizadoresConjuntos.SelectByrefSMSAgenda(this.ID);
				return this._UtilizadoresConjuntos;
			}
		}

		private QuabeLor.Data.Lazy<SMSMensagemTipos.SMSMensagemTipo> _SMSMensagemTipo = new QuabeLor.Data.Lazy<SMSMensagemTipos.SMSMensagemTipo>(new SMSMensagemTipos.SMSMensagemTipo(Sige3AppBase.Database));
		/// <summary>
		/// The getter resolves through the lazy holder using refSMSMensagemTipo. The setter stores
		/// the object, copies its ID into refSMSMensagemTipo and, when it is non-null, also copies
		/// its Tipo.
		/// </summary>
		public SMSMensagemTipos.SMSMensagemTipo SMSMensagemTipo
		{
			get { return _SMSMensagemTipo.GetValue(this.refSMSMensagemTipo); }
			set
			{
				_SMSMensagemTipo.SetValue(value);
				this.refSMSMensagemTipo = _SMSMensagemTipo.ID;
				if(value != null) 
					this.Tipo = value.Tipo;
			}
		}
		
		public string NomeMensagemTipo
		{
			get { return SMSMensagemTipo == null ? "" : SMSMensagemTipo.Nome; }
		}
		
		public Result Processar()
		{
			foreach(UtilizadoresConjunto s in UtilizadoresConjuntos)
			{
				Process(s);
			}
			return Result.NewOk();
		}
		
		public bool JaProcessouHoje()
		{
			SMSProcessamentoList l = new SMSProcessamentoList(Sige3AppBase.Database);
			l.SelectByrefSMSAgendaData(ID, Sige3AppBase.Now);
			return l.Count > 0;
		}
		
		/// <summary>
		/// Per-user check: true when the given SMS list already holds an entry whose refUtilizador
		/// equals this user's ID; a null user gives false.
		/// </summary>
		public bool JaProcessouHoje(Utilizador ut, SMSList smsl)
		{
			if(ut == null) return false;
			return smsl.Find(p=>p.refUtilizador == ut.ID) != null;
		}
		
		/// <summary>
		/// Passes only when MioCompare.TimeIsGratherThan(Hora, now) is false and the user has no
		/// SMS in the list yet.
		/// </summary>
		public bool CheckProcess(Utilizador ut, SMSList smsl)
		{
			if(MioCompare.TimeIsGratherThan(Hora, Sige3AppBase.Now) || JaProcessouHoje(ut, smsl)) return false;
			
			return true;
		}
		
		/// <summary>
		/// The SMS and meal lists are loaded once, before the user loop, so every user check reuses
		/// them.
		/// </summary>
		public void Process(UtilizadoresConjunto conjunto)
		{
			long refsmsproc = 0;
			SMSProcessamento proc = null;
			UtilizadorList uts = conjunto.GetAllUsers();
			string texto = "";
			string assunto = "";
			SMSList smsl = new SMSList(Sige3AppBase.Database);
			smsl.SelectByAgenda(ID, DateTime.Now);
			RefeicaoList rl = new RefeicaoList(Sige3AppBase.Database);
			rl.SelectByData(DateTime.Now);
			foreach(Utilizador ut in uts)
			{
				if(IsForProcessing(ut, NotificacaoTipo, smsl, rl))
				{
					// Templates are read again for each user. Placeholders are filled from that
					// user and the operator unless the type is Custom, which is sent as written.
					texto = SMSMensagemTipo.Texto;
					assunto = SMSMensagemTipo.Assunto;
					
					if((this.refSMSMensagemTipo != 0) && (this.SMSMensagemTipo.Tipo != TipoSMS.Custom))
					{
						texto = QuabeLor.Business.SMSs.MessageFlags.GetMessage(texto, ut, Sige3AppBase.Info.Operator);
						assunto = QuabeLor.Business.SMSs.MessageFlags.GetMessage(assunto, ut, Sige3AppBase.Info.Operator);
					}
					
					// refsmsproc stays 0 until the first qualifying user, so a group with nobody
					// to notify inserts no record. Every later user shares this one proc.
					if(refsmsproc == 0)
					{
						proc = new SMSProcessamento(Sige3AppBase.Database);
						proc.SMSAgenda = this;
						proc.UtilizadoresConjunto = conjunto;
						proc.Data = Sige3AppBase.Now;
						refsmsproc = proc.Insert();
						
						// SMSProcessamento's Texto and Assunto getters return the template for
						// non-Custom types, so the filled-in values stored here only surface for
						// Custom messages.
						if(this.SMSMensagemTipo != null)
						{
							proc.Assunto = assunto;
							proc.Texto = texto;
						}
					}
					
					//sms com todos os campos de processamento iguais
					QuabeLor.Business.SMSs.SMS.Send(proc, ut, assunto, texto, NotificacaoTipo);
					
					ScheduleLog.Log(ScheduleLogTipo.Mensagem, ScheduleTasks.GetByChave(Sige3AppBase.Database, "ProcessSMSAgenda"), (ut == null ? "0" : ut.Processo + " - " + ut.Nome), texto);
				}
			}
		}
		
		/// <summary>
		/// The first test reads as a null message type OR (SMS turned off for the user AND the
		/// channel is SMS), so users with SMS off still qualify on other channels. Aviso and Custom
		/// always qualify; types without a case give false.
		/// </summary>
		private bool IsForProcessing(Utilizador ut, QuabeLor.Business.SMS.NotificacaoTipo tipo, SMSList smsl, RefeicaoList rl)
		{
			if(SMSMensagemTipo == null || !ut.SMSActivo && tipo == QuabeLor.Business.SMS.NotificacaoTipo.SMS) return false;
			
			switch (SMSMensagemTipo.Tipo)
			{
				case TipoSMS.Entrada:
					return CheckProcessEntrada(ut, smsl);
				case TipoSMS.Falta:
					return CheckProcessFalta(ut);
				case TipoSMS.Almoco:
					return CheckProcessAlmoco(ut, smsl, rl);
				case TipoSMS.Aviso:
				case TipoSMS.Custom:
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// The checks run in this order: send time and duplicate, the user's Ferias, public
		/// holiday, class hours with Tolerancia, then meals. Example: a row with RefeicoesMarcadas
		/// 1 and RefeicoesConsumidas 0 sends; once RefeicoesConsumidas is 1, nothing is sent.
		/// </summary>
		private bool CheckProcessAlmoco(Utilizador ut, SMSList smsl, RefeicaoList rl)
		{
			if(!CheckProcess(ut, smsl)) return false;
			
			if(ut.Ferias != null && ut.Ferias.IsFerias(Sige3AppBase.Now)) return false;
			if(Feriado.IsFeriado(Sige3AppBase.Now)) return false;
			
			if(!ut.Horario.IsInHorarioDeAulas(Sige3AppBase.Now, Tolerancia)) return false;
			
			// Meals are matched on ut.UtilizadorID, while the duplicate check uses ut.ID.
			List<Refeicao> refs = rl.FindAll(p=>p.refUtilizador == ut.UtilizadorID);
			
			if(!HaveMarcacao(refs)) return false;
			if(HaveConsumo(refs)) return false; //tem já consumo, não manda sms
			
			return true;
		}
		
		private static bool HaveConsumo(List<Refeicao> rl)
		{
			return rl.Exists(rm=>rm.RefeicoesConsumidas > 0);
		}
		
		/// <summary>
		/// An empty list gives false, so users with no meal rows today are skipped.
		/// </summary>
		private static bool HaveMarcacao(List<Refeicao> rl)
		{
			foreach (Refeicao rf in rl)
			{
				if(rf.RefeicoesMarcadas > 0) return true;
			}
			
			return false;
		}
		
		private bool CheckProcessFalta(Utilizador ut)
		{
			return false;
		}
		
		/// <summary>
		/// Unlike the lunch check, this does not test Hora. It sends when Acessos.JaEntrooHoje is
		/// false and the time falls inside both the user's schedule and the class hours with
		/// Tolerancia.
		/// </summary>
		private bool CheckProcessEntrada(Utilizador ut, SMSList smsl)
		{
			if(JaProcessouHoje(ut, smsl)) return false;
			
			if(ut.Ferias != null && ut.Ferias.IsFerias(Sige3AppBase.Now)) return false;
			if(Feriado.IsFeriado(Sige3AppBase.Now)) return false;
			
			if(!ut.Acessos.JaEntrooHoje && ut.Horario.IsIn(Sige3AppBase.Now) && ut.Horario.IsInHorarioDeAulas(Sige3AppBase.Now, this.Tolerancia)) return true;
			
			return false;
			
		}
	}
}
