using System;
using QuabeLor;
using QuabeLor.Types;
using QuabeLor.Data;
using System.Data;
using System.Data.SqlClient;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Business.Entidades;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.EntradaProdutoTipoDocumentos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.EntradaProdutoDocumentos
{
	public class EntradaProdutoDocumento : tblEntradaProdutoDocumento
	{
		/// Lista dos erros existentes na classe.
		private Errors Error = Errors.none;
		/// Declaração dos Lazy Loaders
		private QuabeLor.Data.Lazy<EntradaProdutoTipoDocumento> _EntradaProdutoTipoDocumento = new QuabeLor.Data.Lazy<EntradaProdutoTipoDocumento>(new EntradaProdutoTipoDocumento(Sige3AppBase.Database));
		
		/// Construtor por defeito.
		public EntradaProdutoDocumento(Sige3Database db) : base(db){}
		/// <summary>
		/// Always returns an object even when no row matches the ID, because the result of Select
		/// is not checked.
		/// </summary>
		public static EntradaProdutoDocumento GetByID(long id)
		{
            EntradaProdutoDocumento doc = new EntradaProdutoDocumento(Sige3AppBase.Database);
            doc.Select(id);
		    return doc;
        }
        /// <summary>
        /// Returns null for a null document, and also when no entry document references it. When
        /// several reference the same document, only the first row returned is used.
        /// </summary>
        public static EntradaProdutoDocumento GetByDocumento(Documento doc)
        {
            if (doc == null)
                return null;
            EntradaProdutoDocumentoList lst = new EntradaProdutoDocumentoList(Sige3AppBase.Database);
            lst.SelectByrefDocumento(doc.ID);
            return lst.FirstOrDefault();
        }
        /// Método que permite obter os erros caso o membro "NoError" devolva false.
		public override string ErrorMsg() 
		{   
			return ErrorMsg(Error);
		}
		/// Caracterização dos erros poissiveis na classe.
		public enum Errors
		{ 
			/// Não há erro.
			none,
			
	
		}
		/// Método que permite obter os erros caso o membro "NoError" devolva false.
		public string ErrorMsg(Errors error)
		{   
			switch (error)
			{

				default:
					return "";

			}
		}

		/// Membro responsável por demonstrar se a classe apresenta algum erro.
		public override bool NoError
		{ 
			get
			{
				return Error == Errors.none; 
			} 
		}
		
		
		/// Não permite a alteração nem inserção dos dados existente no objecto, se 
		/// existir algum erro otherwise continua o update.
		public override bool CanUpdate()
		{ 
			Error = Errors.none;
			
			
			return NoError; 
		}
		
		/// Não permite que os dados existenets no objecto sejam apagados será true, se existir 
		/// algum erro.
		public override bool CanDelete()
		{
            Error = Errors.none;
			return NoError;
		}
		
		public override IDBEntityListBase GetListInstance()
		{ 
			return new EntradaProdutoDocumentoList(Database); 
		}
		
		public override string DisplayName
		{
			get
			{
				return "";
			}
		}
		
		/// <summary>
		/// Loads the type lazily from refTipoDocumento. The setter copies the loaded object's ID
		/// back into refTipoDocumento so the reference and the object stay in step.
		/// </summary>
		public EntradaProdutoTipoDocumento EntradaProdutoTipoDocumento
		{ 
			get
			{ 
				return _EntradaProdutoTipoDocumento.GetValue(refTipoDocumento);
			}
			set
			{ 
				_EntradaProdutoTipoDocumento.SetValue(value);
				refTipoDocumento = _EntradaProdutoTipoDocumento.ID;
			}
		}
		/// <summary>
		/// Returns an empty string when the type cannot be resolved, so grids can bind to it
		/// without a null check.
		/// </summary>
		public string TipoDocumentoNome
		{
			get
			{
                return EntradaProdutoTipoDocumento == null ? "" : EntradaProdutoTipoDocumento.Nome;
			}
		}
    
	}

	public class EntradaProdutoDocumentoList : tblEntradaProdutoDocumentoList<EntradaProdutoDocumento>
	{
		public EntradaProdutoDocumentoList(Sige3Database db) : base(db) { }
		protected override EntradaProdutoDocumento CreateItem(Sige3Database database)
		{
			return new EntradaProdutoDocumento(database);
		}
        public static EntradaProdutoDocumentoList GetAll()
        {
            EntradaProdutoDocumentoList lst = new EntradaProdutoDocumentoList(Sige3AppBase.Database);
            lst.SelectAll();
            return lst;
        }
    }
}
