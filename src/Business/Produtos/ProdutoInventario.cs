/*
 * Adds display rules to inventory product rows: Unidade falls back to "UN" when unset, and Tipo
 * maps to a one-letter code. The list type only overrides CreateItem, so rows it loads are built
 * as this class.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Produtos.Categorias;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Produtos
{
    public class ProdutoInventario : QuabeLor.Data.Sige3.tblProdutoInventario
    {
        public ProdutoInventario(Sige3Database db) : base(db) { }

        /// <summary>
        /// A null or empty stored value reads back as "UN". The setter stores exactly what it is
        /// given, so setting "" still reads back "UN".
        /// </summary>
        public override string Unidade
        {
            get
            {
                if (string.IsNullOrEmpty(base.Unidade))
                    return "UN";

                return base.Unidade;
            }
            set
            {
                base.Unidade = value;
            }
        }

        public string TipoAsStr
        {
            get
            {
                // Tipo is cast to ProdutoTipos: Material gives "M", Protocolo gives "P", and every
                // other value gives an empty string.
                switch ((QuabeLor.Business.Produtos.ProdutoTipos)Tipo)
                {
                    case ProdutoTipos.Material:
                        return "M";
                    case ProdutoTipos.Protocolo:
                        return "P";
                }

                return "";
            }
        }
    }

    public class ProdutoInventarioList : QuabeLor.Data.Sige3.tblProdutoInventarioList<ProdutoInventario>
    {
        public ProdutoInventarioList(Sige3Database db) : base(db) { }

        protected override ProdutoInventario CreateItem(Sige3Database database)
        {
            return new ProdutoInventario(database);
        }
    }
}
