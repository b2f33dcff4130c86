/*
 * A requisition that holds its product as an object cached on top of the stored refProduto key.
 * The refProduto override clears the cache on every write. Writes through the Produto setter also
 * go through that override, so the next read reloads the product.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Produtos;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Planos;
namespace QuabeLor.Business.Documentos
{
    public class CRequisicao : Requisicao
    {
        public CRequisicao(Sige3Database db)
            : base(db)
        {


        }

        /// <summary>
        /// Binds to the application-wide database.
        /// </summary>
        public CRequisicao()
            : this(Sige3AppBase.Database)
        {

        }
         QuabeLor.Business.Produtos.Produto _Produto;
         public QuabeLor.Business.Produtos.Produto Produto
         {
            get
            {
                // Loads once and keeps the result. A null result is not cached, so the next read
                // queries again.
                if (_Produto == null)
                    _Produto = Produto.GetByID(Database,refProduto);
                return _Produto;
            }
             set 
            {
                // Null clears the link by storing key 0.
                if (value==null)
                    refProduto = 0;
                else
                    refProduto = value.ID; 
            }
        }

         public string ProdutoNome
         {
             get
             {
                 // Gives an empty string when no product loads.
                 return (Produto!=null)? Produto.Descricao:"";
             }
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
                 _Produto = null;
             }
         }


    }
}
