/*
 * Represents one product's price at one establishment, with validation before saving. CanUpdate
 * runs its checks in order and stores the first failure in Error, which NoError and ErrorMsg then
 * read. The duplicate check queries the database through ProdutoPrecoEstabelecimentoList. Related
 * Produto and Establecimento objects are looked up by ID on every access rather than cached.
 */
using QuabeLor.Business.Entidades;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using System;
using QuabeLor;
using QuabeLor.Business;
using System.Data.SqlClient;

namespace QuabeLor.Business.Produtos
{
    public class ProdutoPrecoEstabelecimento : tblProdutoPrecoEstabelecimento
    {        
        #region construtores e declaração de objectos
        /// <summary>
        /// New rows start not deleted with a zero price and both references 0, which CanUpdate
        /// treats as not chosen.
        /// </summary>
        public ProdutoPrecoEstabelecimento(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            Preco = decimal.Zero;            
            refEstabelecimento = 0;
            refProduto = 0;
        }
        public override string DisplayName
        {
            get { return ""; }
        }

        public string NomeEstabelecimento
        {
            // Reads Estabelecimento twice, so each read of this property runs two lookups by ID.
            get { return (Estabelecimento != null ? Estabelecimento.Nome : ""); }
        }        
        public string PrecoAsStr
        {
            get { return MioConv.MoneyToStr(this.Preco); }
        }
        #endregion

        #region Estabelecimento
        public Establecimento Estabelecimento
        {
            get { return GetEstabelecimento(); }
            set { SetEstabelecimento(value); }
        }
        public Establecimento GetEstabelecimento()
        {
            return Establecimento.GetByID(refEstabelecimento);
        }
        /// <summary>
        /// A null argument leaves the current reference unchanged, so this setter cannot clear it.
        /// </summary>
        public void SetEstabelecimento(Establecimento a)
        {
            if (a != null)
                refEstabelecimento = a.ID;
        }
        #endregion

        #region Produto
        public Produto Produto
        {
            get { return this.GetProduto(); }
            set { this.SetProduto(value); }
        }
        public Produto GetProduto()
        {
            return Produto.GetByID(this.refProduto);
        }
        public void SetProduto(Produto p)
        {
            if (p != null)
                this.refProduto = p.ProdutoID;
        }        
        #endregion      

        #region errors

        #region Errors
        public enum Errors
        {
            none,
            ProdutoNull,
            EstabelecimentoNull,
            JaExisteProdutoPrecoEstabelecimento
        }
        /// <summary>
        /// Written by CanUpdate and left at none until it runs.
        /// </summary>
        public Errors Error;
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {                
                case Errors.ProdutoNull: return QuabeLor.Strings.MioResources.ENecessarioEscolherUmProduto;
                case Errors.EstabelecimentoNull: return QuabeLor.Strings.MioResources.ENecessarioEscolherEstabelecimento;                  
                case Errors.JaExisteProdutoPrecoEstabelecimento: return QuabeLor.Strings.MioResources.JaExisteProdutoPrecoEstabelecimento;                                
                // none and any unlisted value give an empty message.
                default: return "";
            }
        }
        #endregion

        public override Boolean CanUpdate()
        {
            // Each check runs only while no earlier one failed, so Error names the first problem:
            // product, then establishment, then duplicate. For example, refProduto 0 gives
            // ProdutoNull and the database is not queried.
            this.Error = Errors.none;                      
            if (this.NoError && this.refProduto == 0)
                this.Error = Errors.ProdutoNull;
            if (this.NoError && this.refEstabelecimento == 0)
                this.Error = Errors.EstabelecimentoNull;
            if(this.NoError && this.ProdutoPrecoEstabelecimentoExists(refProduto, refEstabelecimento) )
                this.Error = Errors.JaExisteProdutoPrecoEstabelecimento;           
            
            return this.NoError;                    
        }

        /// <summary>
        /// Returns true when any stored row for the same product and establishment has an ID other
        /// than this one, so re-saving an existing row does not count as a duplicate of itself.
        /// With rows 7 and 9 for the pair and this ID 7, row 9 makes it true.
        /// </summary>
        private bool ProdutoPrecoEstabelecimentoExists(long refproduto, long refEstabelecimento)
        {
            var list = new ProdutoPrecoEstabelecimentoList(this.Database);
            list.SelectByProdutoEstabelecimento(refproduto, refEstabelecimento);
            if (list.Count == 0 )
                return false ;           
            else
            {
                foreach (var item in list)
                {
                    if( item.ID != this.ID)
                    return true;
                }
                return false;
            }
        }

        public override Boolean CanDelete()
        {
            return true;
        }
        #endregion
        
        public override IDBEntityListBase GetListInstance()
        {
            return new ProdutoPrecoEstabelecimentoList(this.Database);
        }

        /// <summary>
        /// Overridden so that validity depends only on this class's Error field.
        /// </summary>
        public override bool NoError
        {
            get
            {
 	            return this.Error == Errors.none;
            }
        }
    }
}
