/*
 * Typed list of SMSProcessamento rows; CreateItem builds each item, and GetAll selects every
 * processing record from the application database.
 */
using System.Security.Cryptography;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
namespace QuabeLor.Business.SMSProcessamentos
{
	public class SMSProcessamentoList:tblSMSProcessamentoList<SMSProcessamento>
	{
		public SMSProcessamentoList(Sige3Database db) : base(db) {}
		protected override SMSProcessamento CreateItem(Sige3Database database) { return new SMSProcessamento(database); }
		public static SMSProcessamentoList GetAll()
		{
			SMSProcessamentoList list = new SMSProcessamentoList(Sige3AppBase.Database);
			list.SelectAll();
			return list;
		}
	}
}
