/*
 * Typed list of scheduled tasks, which ScheduleTasks.GetByChave fills by key, where CreateItem
 * builds each item on the list's database.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Schedule
{
	public class ScheduleTasksList : tblScheduleTasksList<ScheduleTasks>
	{
		public ScheduleTasksList(Sige3Database db) : base(db) { }
		protected override ScheduleTasks CreateItem(Sige3Database database) { return new ScheduleTasks(database); }
	}
}
