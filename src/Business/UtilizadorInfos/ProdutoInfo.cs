/*
 * Wraps one product-info row. It loads and caches the full Produto by ProdutoID on first use,
 * compares rows by ProdutoID, and formats PrecoBase as money text for display.
 */
using System;
using QuabeLor.Strings;using System.Text;
using QuabeLor.Data.Sige3;using QuabeLor.Forms;using System.IO;using System.Windows.Forms;using System.Diagnostics;
using QuabeLor.Business;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Cartoes;

namespace QuabeLor.Business.UtilizadorInfos
{
    public class ProdutoInfo : tblProdutoInfo, ICanBeConverted, IEntityWithID
    {
        private Produto _Produto;

        public ProdutoInfo(Sige3Database db) : base(db) { }

        /// <summary>
        /// The lookup by ProdutoID runs again on each read for as long as it returns null.
        /// </summary>
        public Produto Produto
        {
            get
            {
                if (_Produto == null)
                    _Produto = Produto.GetByID(ProdutoID);

                return _Produto;
            }
        }

        public object Convert()
        {
            return this.Produto;
        }
        /// <summary>
        /// Only ProdutoID takes part in equality, so rows for the same product match in list
        /// lookups.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            return (obj as ProdutoInfo).ProdutoID == this.ProdutoID;
        }

        public string PrecoBaseAsStr
        {
            get
            {
                return QuabeLor.MioConv.MoneyToStr(this.PrecoBase);
            }
        }
        public long ID { get { return ProdutoID; } }
    }
}
