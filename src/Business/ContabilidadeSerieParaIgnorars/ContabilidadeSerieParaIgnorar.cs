/*
 * Entity over a tblContabilidadeSerieParaIgnorar row that names itself after the document series
 * it points to. GetByID fills a new instance from the shared application database. DisplayName
 * reads Nome, which loads the TipoDocumentoSerie through refTipoDocumentoSerie on first use and
 * keeps it in Serie. Errors has only none, so CanUpdate and CanDelete always pass.
 */
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using System.Drawing.Design;

namespace QuabeLor.Business.ContabilidadeSerieParaIgnorars
{
    public class ContabilidadeSerieParaIgnorar : tblContabilidadeSerieParaIgnorar
	{
		private Errors Error;
        /// <summary>
        /// Cache for Nome. Nothing resets it, so a later change to refTipoDocumentoSerie does not
        /// change a name already loaded.
        /// </summary>
        private Business.Documentos.Tipos.TipoDocumentoSerie Serie = null;
		public ContabilidadeSerieParaIgnorar(Sige3Database db) : base(db){}
		public static ContabilidadeSerieParaIgnorar GetByID(long id)
		{						
			var e = new ContabilidadeSerieParaIgnorar(Sige3AppBase.Database);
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
			return new ContabilidadeSerieParaIgnorarList(Database); 
		}
		public override string DisplayName 
		{
			get { return Nome; }
		}

        public string Nome
        {
            get
            {
                if (Serie == null)
                {
                    // While this lookup returns null, it runs again on every read of Nome.
                    Serie = Business.Documentos.Tipos.TipoDocumentoSerie.GetByID(Sige3AppBase.Database, refTipoDocumentoSerie);
                }
                if (Serie == null) return "";
                // A Sigla of A with a Nome of B gives "A - B".
                return Serie.Sigla + " - " + Serie.Nome;
            }
        }

		public enum Errors
		{
			none = 0,
		}
	}
}
