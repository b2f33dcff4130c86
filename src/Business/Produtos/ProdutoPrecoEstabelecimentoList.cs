/*
 * Holds the per-establishment prices of products, with CreateItem telling the base list which item
 * type its selections build. It adds loading by Produto object and a factory that respects the
 * offline operating mode.
 */
using QuabeLor.Business.Entidades;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using System.Data.SqlClient;

namespace QuabeLor.Business.Produtos
{
    public class ProdutoPrecoEstabelecimentoList : tblProdutoPrecoEstabelecimentoList<ProdutoPrecoEstabelecimento>
    {
        #region construtores

        public ProdutoPrecoEstabelecimentoList(Sige3Database db) : base(db)
        {
        }

       
        #endregion
          
         /// <summary>
         /// Clears first, so a null product leaves the list empty instead of keeping earlier
         /// results.
         /// </summary>
         public new void SelectByProduto(Produto p)
        {
            this.Clear();
            if (p == null)
                return;
            base.SelectByProduto(p.ProdutoID); 
        }


        public static ProdutoPrecoEstabelecimentoList GetByProduto(Produto p)
        {
            var list = new ProdutoPrecoEstabelecimentoList(Sige3AppBase.Database);
            // In ModoOff the empty list is returned without querying the database.
            if (MioApplication.Params.ModoFuncionamentoSistema == QuabeLor.Types.Enums.FuncionamentoSistemaTipos.ModoOff) 
                return list;
            list.SelectByProduto(p);
            return list;
        }
        
        protected override ProdutoPrecoEstabelecimento CreateItem(Sige3Database database)
        {
           return new ProdutoPrecoEstabelecimento(database);
        }
    }
}
