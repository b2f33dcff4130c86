/*
 * Entity over a tblDocumentoNumero row with no validation rules and an empty display name. New is
 * the entry point for drawing a number for a series: it passes the series ID to
 * DocumentoNumeroList.NewNum, which fills a list through the base New call and hands back its
 * first item.
 */
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Documentos.Tipos;
using System.Drawing.Design;

namespace QuabeLor.Business.DocumentoNumeros
{
    public class DocumentoNumero : tblDocumentoNumero
	{
		private Errors Error;
		public DocumentoNumero(Sige3Database db) : base(db){}
        public static DocumentoNumero GetByID(long id)
		{						
			var e = new DocumentoNumero(Sige3AppBase.Database);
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
			return new DocumentoNumeroList(Database); 
		}
		public override string DisplayName 
		{
			get { return ""; }
		}

        public static DocumentoNumero New(TipoDocumentoSerie serie)
        {
            // A null series gives null rather than a row.
            if (serie == null) return null;
            return DocumentoNumeroList.NewNum(serie.ID);
        }

		public enum Errors
		{
			none = 0,
		}
	}
}
