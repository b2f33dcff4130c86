using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Schedule
{
	/// <summary>
	/// One log line of a scheduled task: its type, title and text, stamped with the time it was
	/// written.
	/// </summary>
	public class ScheduleLog : tblScheduleLog
	{
		public enum Errors
		{
			none
		}
		private Errors Error;

		public ScheduleLog(Sige3Database db) : base(db) { }

		/// <summary>
		/// Writes one log row for the task (none when task is null or unsaved), dated now.
		/// Returns the new ID, 0 when nothing was written.
		/// </summary>
		public static long Log(ScheduleLogTipo tipo, ScheduleTasks task, string titulo, string mensagem)
		{
			ScheduleLog log = new ScheduleLog(Sige3AppBase.Database);
			log.refScheduleTasks = task == null ? 0 : task.ID;
			log.Data = Sige3AppBase.Now;
			log.Tipo = (int)tipo;
			log.Titulo = titulo ?? "";
			log.Mensagem = mensagem ?? "";
			return log.Insert();
		}

		public override string ErrorMsg() { return ""; }
		public override bool NoError { get { return this.Error == Errors.none; } }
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
		public override IDBEntityListBase GetListInstance() { return new ScheduleLogList(Database); }
		public override string DisplayName
		{
			get { return Titulo; }
		}
	}
}
