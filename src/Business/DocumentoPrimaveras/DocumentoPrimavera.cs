/*
 * Entity over a tblDocumentoPrimavera row, loaded by ID through the shared application database.
 * Its Errors enum has only none, so CanUpdate and CanDelete reset Error and always report success,
 * and ErrorMsg always yields an empty string. DisplayName is always empty.
 */
using System.Linq;
using System.Drawing.Design;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.DocumentoPrimaveras
{
    public class DocumentoPrimavera : tblDocumentoPrimavera
	{
		private Errors Error;
		public DocumentoPrimavera(Sige3Database db) : base(db){}
		public static DocumentoPrimavera GetByID(long id)
		{						
			var e = new DocumentoPrimavera(Sige3.Business.Sige3AppBase.Database);
			e.Select(id);
			return e;
		}
		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}
		public string ErrorMsg(Errors error)
		{
			switch (error) 
			{
				default: return "";
			}
		}		
		public override bool NoError
		{
			get { return Error == Errors.none; }
		}
		public override bool CanUpdate()
		{
			Error = Errors.none;
			return NoError;
		}
		public override bool CanDelete()
		{
			Error = Errors.none;	
			return NoError;
		}
		public override IDBEntityListBase GetListInstance() 
		{
			return new DocumentoPrimaveraList(Database); 
		}
		public override string DisplayName 
		{
			get { return ""; }
		}

		public enum Errors
		{
			none = 0,
		}
	}
}
