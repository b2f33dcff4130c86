/*
 * List of DocumentoPrimavera entities. CreateItem makes the base list build business objects, and
 * GetAll loads every row from the shared application database.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.DocumentoPrimaveras
{
    public class DocumentoPrimaveraList : tblDocumentoPrimaveraList<DocumentoPrimavera>
	{	
		public DocumentoPrimaveraList(Sige3Database db) : base(db){}
		protected override DocumentoPrimavera CreateItem(Sige3Database database) 
		{ 
			return new DocumentoPrimavera(database);
		}
		public static DocumentoPrimaveraList GetAll()
		{
			DocumentoPrimaveraList p = new DocumentoPrimaveraList(Sige3.Business.Sige3AppBase.Database);
			p.SelectAll();
			return p;
		}
	}
}
