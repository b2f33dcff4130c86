/*
 * Typed list of SMSMensagemTipo rows; CreateItem builds each item, and GetAll selects every
 * template from the application database.
 */
using System.Security.Cryptography;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
namespace QuabeLor.Business.SMSMensagemTipos
{
	public class SMSMensagemTipoList:tblSMSMensagemTipoList<SMSMensagemTipo>
	{
		public SMSMensagemTipoList(Sige3Database db) : base(db) {}
		protected override SMSMensagemTipo CreateItem(Sige3Database database) { return new SMSMensagemTipo(database); }
		public static SMSMensagemTipoList GetAll()
		{
			SMSMensagemTipoList list = new SMSMensagemTipoList(Sige3AppBase.Database);
			list.SelectAll();
			return list;
		}
	}
}
