/*
 * Typed list of SMSAgenda rows; CreateItem supplies the concrete item, and GetAll loads every row
 * from the application database.
 */
using System.Security.Cryptography;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
namespace QuabeLor.Business.SMSAgendas
{
	public class SMSAgendaList:tblSMSAgendaList<SMSAgenda>
	{
		public SMSAgendaList(Sige3Database db) : base(db) {}
		protected override SMSAgenda CreateItem(Sige3Database database) { return new SMSAgenda(database); }
		public static SMSAgendaList GetAll()
		{
			SMSAgendaList list = new SMSAgendaList(Sige3AppBase.Database);
			list.SelectAll();
			return list;
		}
	}
}
