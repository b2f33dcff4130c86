using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.BusinessLayer.IOs;

namespace QuabeLor.Business.Produtos.IOs
{
    /// <summary>
    /// One stock movement of a product in a warehouse: quantity, unit price and type, optionally
    /// tied to a document line.
    /// </summary>
    public class ProdutoIO : tblProdutoIO
    {
        public enum Errors
        {
            none
        }
        private Errors Error;

        public ProdutoIO(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Typed view of the stored int.
        /// </summary>
        public new ProdutoIOTipo Tipo
        {
            get { return (ProdutoIOTipo)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        private QuabeLor.Data.Lazy<Produto> _Produto = new QuabeLor.Data.Lazy<Produto>(new Produto(Sige3AppBase.Database));
        /// <summary>
        /// The product named by refProduto, loaded on first use; null when there is none.
        /// </summary>
        public Produto Produto
        {
            get { return _Produto.GetValue(refProduto); }
        }

        public override string ErrorMsg() { return ""; }
        public override bool NoError { get { return Error == Errors.none; } }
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
        public override IDBEntityListBase GetListInstance() { return new ProdutoIOList(Database); }
        public override string DisplayName
        {
            get { return Descricao; }
        }
    }
}
