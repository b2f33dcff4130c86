using System.Collections.Generic;
using QuabeLor;
using QuabeLor.Types;
using QuabeLor.Data;
using System.Data;
using System.Data.SqlClient;
using QuabeLor.Data.Sige3;
using System.ComponentModel;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Pontos
{
    public class PontosProduto : tblPontosProduto
    {
		/// Campos/Listas encapsuladas da Base de Dados
		private Produto _Produto = null;

		/// Lista dos erros existentes na classe.
		public Errors Error = Errors.none;

        public PontosProduto(Sige3Database db) : base(db)
        {
			//Iniciar Campos
			deleted = Deleteds.NotDeleted;
			UPD = MioTime.Now;
			USR = 0;
			PC = 0;
		}

		/// <summary>
		/// Setting a null product stores reference 0, which CanUpdate then rejects. The getter only
		/// queries again while the cache is null, so a lookup that returns null is retried on each
		/// read.
		/// </summary>
		public Produto Produto
		{
			get 
			{
				if (_Produto == null)
					_Produto = Produto.Select(Database, refProduto);
				return _Produto;
			}
			set
			{
				if (value == null)
					refProduto = 0;
				else
					refProduto = value.ProdutoID;
			}
		}

		public string ProdutoNome
		{
			get { return Produto != null ? Produto.Descricao: ""; }
		}

        /// <summary>
        /// Setting the product reference clears the cached product, so the next read of Produto
        /// reloads it for the new ID.
        /// </summary>
        public override long refProduto
        {
           
            get
            {
                return base.refProduto;
            }
            set
            {
                base.refProduto = value;
                _Produto = null;
            }
        }
        
        public PontosProduto Clone()
		{
			return (PontosProduto)MemberwiseClone();
		}

		/// <summary>
		/// Equality is by ID only.
		/// </summary>
		public bool Equals(PontosProduto PontosProduto)
		{
			if(PontosProduto == null) return false;
			return PontosProduto.ID == ID;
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
			
			
            /// Produto Null
            ProdutoNull,

            /// Valor de pontos inválido
            InvalidPontos
            
		}

		/// Método que permite obter os erros caso o membro "NoError" devolva false.
		public string ErrorMsg(Errors error)
		{   
			switch (error)
			{
				
                case Errors.ProdutoNull:
                    return QuabeLor.Strings.MioResources.Tem_de_escolher_um_produto;

                case Errors.InvalidPontos:
                    return QuabeLor.Strings.MioResources.O_numero_de_pontos_tem_de_ser_maior_que_zero;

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
			
			
			if(NoError && refProduto == 0) Error = Errors.ProdutoNull;
			
            if (NoError && this.Credito <= 0) Error = Errors.InvalidPontos;
			
			return NoError; 
		}
		
		/// Não permite que os dados existenets no objecto sejam apagados será true, se existir 
		/// algum erro.
		public override bool CanDelete()
		{
			Error = Errors.none;
			return NoError;
		}

		public static PontosProduto GetByID(Sige3Database db, long ID)
		{
			PontosProduto item = new PontosProduto(db);;
			if(!item.Select(ID))
				return null;
			else 
				return item;
		}
		
		
		public override IDBEntityListBase GetListInstance()
		{ 
			return new PontosProdutoList(Database); 
		}
		
		public override string DisplayName
		{
			get
			{
				return "";
			}
		}
    }

    public class PontosProdutoList : tblPontosProdutoList<PontosProduto>
    {
        public PontosProdutoList(Sige3Database db) : base(db) { }
        protected override PontosProduto CreateItem(Sige3Database database)
        {
            return new PontosProduto(database);
        }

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
		
		public PontosProdutoList Clone()
		{
			return (PontosProdutoList)MemberwiseClone();
		}

		public bool Contains(PontosProduto item)
		{
			return IndexOf(item) != -1;
		}

        /// <summary>
        /// A null product leaves the list unchanged and does not clear it.
        /// </summary>
        public void SelectByProduto(Produto p)
        {
            if (p == null)
                return;

            SelectRowByProduto(p.ProdutoID);
        }

		public int IndexOfID(long ID)
		{
			int ret = -1;
			for(int i = 0; i < Count && ret == -1; i++)
				if(this[i].ID == ID)
					ret = i;
			return ret;
		}
	
		public int IndexOf(PontosProduto item)
		{
			if(item == null)
				return -1;
			return IndexOfID(item.ID);
		}

        public static PontosProdutoList SelectAll(Sige3Database db)
        {
            PontosProdutoList lst = new PontosProdutoList(db);
            lst.SelectAll();
            return lst;
        }
    }
}
