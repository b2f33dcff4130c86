using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Schedule
{
	/// <summary>
	/// A scheduled task, found by its key (Chave), e.g. "ProcessSMSAgenda".
	/// </summary>
	public class ScheduleTasks : tblScheduleTasks
	{
		public enum Errors
		{
			none
		}
		private Errors Error;

		public ScheduleTasks(Sige3Database db) : base(db) { }

		/// <summary>
		/// The first task with that key, or null when there is none.
		/// </summary>
		public static ScheduleTasks GetByChave(Sige3Database db, string chave)
		{
			ScheduleTasksList list = new ScheduleTasksList(db);
			list.SelectByChave(chave);
			if (list.Count == 0) return null;
			return list[0];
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
		public override IDBEntityListBase GetListInstance() { return new ScheduleTasksList(Database); }
		public override string DisplayName
		{
			get { return Nome; }
		}
	}
}
