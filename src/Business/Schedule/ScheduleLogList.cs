/*
 * Typed list of schedule log rows, where CreateItem builds each ScheduleLog on the list's
 * database.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Schedule
{
	public class ScheduleLogList : tblScheduleLogList<ScheduleLog>
	{
		public ScheduleLogList(Sige3Database db) : base(db) { }
		protected override ScheduleLog CreateItem(Sige3Database database) { return new ScheduleLog(database); }
	}
}
