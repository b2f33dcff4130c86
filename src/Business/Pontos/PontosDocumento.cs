using System.Collections.Generic;
using QuabeLor;
using QuabeLor.Types;
using QuabeLor.Data;
using System.Data;
using System.Data.SqlClient;
using QuabeLor.Data.Sige3;
using System.ComponentModel;

namespace QuabeLor.Business.Pontos
{
    public class PontosDocumento : tblPontosDocumento
    {
		/// Lista dos erros existentes na classe.
		public Errors Error = Errors.none;

        /// <summary>
        /// New rows start not deleted, stamped with the current time, with user and workstation set
        /// to 0.
        /// </summary>
        public PontosDocumento(Sige3Database db) : base(db)
        {
			//Iniciar Campos
			deleted = Deleteds.NotDeleted;
			UPD = MioTime.Now;
			USR = 0;
			PC = 0;
		}

		/// <summary>
		/// Shallow copy: the clone shares every reference field with the original.
		/// </summary>
		public PontosDocumento Clone()
		{
			return (PontosDocumento)MemberwiseClone();
		}

		/// <summary>
		/// Two documents are equal when their IDs are equal, so two unsaved objects with the same
		/// default ID also count as equal.
		/// </summary>
		public bool Equals(PontosDocumento PontosDocumento)
		{
			if(PontosDocumento == null) return false;
			return PontosDocumento.ID == ID;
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

		/// <summary>
		/// Returns null when no row with this ID exists.
		/// </summary>
		public static PontosDocumento GetByID(Sige3Database db, long ID)
		{
			PontosDocumento item = new PontosDocumento(db);;
			if(!item.Select(ID))
				return null;
			else 
				return item;
		}
		
		
		public override IDBEntityListBase GetListInstance()
		{ 
			return new PontosDocumentoList(Database); 
		}
		
		public override string DisplayName
		{
			get
			{
				return "";
			}
		}
    }

    public class PontosDocumentoList : tblPontosDocumentoList<PontosDocumento>
    {
        public PontosDocumentoList(Sige3Database db) : base(db) { }
        protected override PontosDocumento CreateItem(Sige3Database database)
        {
            return new PontosDocumento(database);
        }

		/// <summary>
		/// Builds a new list on each read, so changes to the result do not affect this list.
		/// </summary>
		public List<object> AsGeneric
		{
			get
			{
				return GetAsGeneric();
			}
		}
		
		///Este método cria uma lista com o conteúdo da lista com o conteúdo a object
		private List<object> GetAsGeneric()
		{
			List<object> list = new List<object>();
			
			for(int i = 0; i < Count; i++)
				list.Add(this[i]);
			
			return list;
		}
		
		/// <summary>
		/// Shallow copy: the clone shares its items with the original.
		/// </summary>
		public PontosDocumentoList Clone()
		{
			return (PontosDocumentoList)MemberwiseClone();
		}

		public bool Contains(PontosDocumento item)
		{
			return IndexOf(item) != -1;
		}
		
		/// <summary>
		/// Linear search that stops at the first match. Returns -1 when the ID is absent.
		/// </summary>
		public int IndexOfID(long ID)
		{
			int ret = -1;
			for(int i = 0; i < Count && ret == -1; i++)
				if(this[i].ID == ID)
					ret = i;
			return ret;
		}
	
		public int IndexOf(PontosDocumento item)
		{
			if(item == null)
				return -1;
			return IndexOfID(item.ID);
		}

        public static PontosDocumentoList SelectAll(Sige3Database db)
        {
            PontosDocumentoList lst = new PontosDocumentoList(db);
            lst.SelectAll();
            return lst;
        }

	}
}
