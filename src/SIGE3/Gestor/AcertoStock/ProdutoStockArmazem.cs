/*
 * Extends a product-per-warehouse stock row with lookups of its product and warehouse. The list
 * type loads the rows for one warehouse and date through the shared Sige3AppBase database.
 */
namespace QuabeLor.SIGE3.Gestor.AcertoStock
{
    using System;
    using Data;
    using Data.Sige3;

    using Business.Armazems;
    using Business.Produtos;

    public class ProdutoStockArmazem : tblProdutoStockArmazem
    {
        public ProdutoStockArmazem(Sige3Database Database) : base(Database) { }

        public Produto Produto
        {
            // Each read runs a fresh lookup by refProduto, so ProdutoCodigo and ProdutoDescricao
            // each trigger one.
            get { return Produto.GetByID(Database, refProduto); }
            // Setters store only the ID, and a null value throws.
            set { refProduto = value.ID; }
        }

        public Armazem Armazem
        {
            get { return Armazem.GetByID(refArmazem); }
            set { refArmazem = value.ID; }
        }

        public string NovaContagemStock { get; set; }

        public string ProdutoCodigo => Produto.Codigo;

        public string ProdutoDescricao => Produto.Descricao;

        public decimal PrecoMedioCusto { get; set; }
    }

    public class ProdutoStockArmazemList : tblProdutoStockArmazemList<ProdutoStockArmazem>
    {
        public ProdutoStockArmazemList(Sige3Database Database) : base(Database) { }

        protected override ProdutoStockArmazem CreateItem(Sige3Database database)
        {
            return new ProdutoStockArmazem(database);
        }

        public static ProdutoStockArmazemList SelectByArmazemAndDate(Armazem armazem, DateTime data)
        {
            // Uses the shared application database rather than a passed one, and only the
            // warehouse's ID.
            var result = new ProdutoStockArmazemList(Sige3.Business.Sige3AppBase.Database);
            result.SelectByArmazemAndDate(armazem.ID, data);
            return result;
        }
    }
}
