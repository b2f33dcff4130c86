/*
 * List of DocumentoNumero entities on the shared application database. GetAll returns every row,
 * and NewNum returns the number created for a series.
 */
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Produtos;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.DocumentoNumeros
{
    public class DocumentoNumeroList : tblDocumentoNumeroList<DocumentoNumero>
	{	
		public DocumentoNumeroList(Sige3Database db) : base(db){}
		protected override DocumentoNumero CreateItem(Sige3Database database) 
		{ 
			return new DocumentoNumero(database);
		}
		public static DocumentoNumeroList GetAll()
		{
			DocumentoNumeroList p = new DocumentoNumeroList(Sige3AppBase.Database);
			p.SelectAll();
			return p;
		}

        public static DocumentoNumero NewNum(long serieID)
        {
            DocumentoNumeroList list = new DocumentoNumeroList(Sige3AppBase.Database);
            // The base list's New fills this list for the series. FirstOrDefault returns null when
            // it added nothing.
            list.New(serieID);
            return list.FirstOrDefault();
        }
	}
}
