/*
 * Represents a laundry program that sells a product and has translations per language. The Produto
 * object is cached and kept in step with refProduto: any assignment to refProduto, including one
 * made through the Produto setter, clears the cache. The next read then loads the product by the
 * new id. CanUpdate requires both a product and a non-empty Nome.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Produtos;
namespace QuabeLor.Business.Config.RedeSIGE.Lavandarias 
{	
	//Objecto
	public class LavandariaPrograma : tblLavandariaPrograma 
	{	
		public LavandariaPrograma(Sige3Database db): base(db)
		{
			deleted = Deleteds.NotDeleted;
			UPD = Types.MioTime.Now;
			USR = 0;
			PC = 0;
		}
		
        private Produto _produto;
        public Produto Produto
        {
            get { return GetProduto(); }
            set { SetProduto(value); }
        }

        private Produto GetProduto()
        {
            if (_produto != null) return _produto;
            // A product id with no record leaves the cache null, so each read tries again.
            _produto = Produto.GetByID(this.refProduto);
            return _produto;
        }

        /// <summary>
        /// Stores only the id, not the given object, so the next read loads a fresh Produto; null
        /// is stored as 0.
        /// </summary>
        private void SetProduto(Produto value)
        {
            if (value == null) this.refProduto = 0;
            else this.refProduto = value.ProdutoID;
        }

        public override long refProduto
        {
            get
            {
                return base.refProduto;
            }
            set
            {
                base.refProduto = value;
                // Clearing the cache here keeps Produto from returning the product of an earlier
                // id.
                this._produto = null;
            }
        }

        private LavandariaProgramaTraducaoList _traducoes;
        public LavandariaProgramaTraducaoList Traducoes
        {
            get
            {
                if (_traducoes != null) return _traducoes;
                // Loaded once for this program's ID, so translations added later need a new object
                // to appear.
                _traducoes = LavandariaProgramaTraducaoList.GetByPrograma(Sige3AppBase.Database, this.ID);
                return _traducoes;
            }

        }
		//Funções
		public LavandariaPrograma Clone()
		{
			return (LavandariaPrograma)this.MemberwiseClone();
		}
		
		public bool Equals(LavandariaPrograma LavandariaPrograma)
		{
			if(LavandariaPrograma==null) return false;
			return LavandariaPrograma.ID== ID;
		}
		#region Erros

		public LavandariaPrograma.Errors Error;

		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}

		/// <summary>
		/// Devolve o texto do erro
		/// </summary>
		/// <param name="error"></param>
		/// <returns></returns>
		public string ErrorMsg(Errors error)
		{

			switch (error)
			{
			    case Errors.NoNome: return Strings.MioResources.PreenchaNome;
                case Errors.NoProdut: return Strings.MioResources.Escolha_um_Produto;
		    }
			return "";
		}
		
		public override bool NoError
		{
			get { return Error == Errors.none; }
		}

		public override bool CanUpdate()
		{
			this.Error = Errors.none;
            // When both checks fail, NoNome is reported, because it is assigned last.
            if (this.Produto == null) this.Error = Errors.NoProdut;
            if (this.Nome == "") this.Error = Errors.NoNome;
			return NoError;
		}		
		
		public override bool CanDelete()
		{
			this.Error = Errors.none;
			
			return NoError;
		}
		#endregion

        /// <summary>
        /// Seleciona o objecto em função de uma condição
        /// </summary>
        /// <returns>objecto da base de dados ou null</returns>
        public static LavandariaPrograma GetByID(Sige3Database db, long ID)
        {
            LavandariaPrograma lavandaria= new LavandariaPrograma(db);
            if (!lavandaria.Select(ID))return null;
            return lavandaria;
        }
  		
		public override IDBEntityListBase GetListInstance()
		{
			return new LavandariaProgramaList(this.Database);
		}
		
		public override string DisplayName
		{
			get {
                return this.Nome; }
		}

		#region Estados/Erros dos objectos

		public enum Errors
		{
			none = 0,
            NoNome = 1,
            NoProdut = 2,
		}

		#endregion
	}
}
