/*
 * Specialises ProdutoBusinessBase for Produto rows, creating Documento objects bound to the
 * product's own database.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Sige3.Produtos
{
    public class ProdutoBusiness : ProdutoBusinessBase
    {
        public ProdutoBusiness(Produto parent)
            : base(parent)
        {

        }

        protected Produto _parent
        {
            get
            {
                // Casts the base row to Produto; NewItblDocumento reads its Database through this.
                return (Produto)row;
            }
        }

        public override ItblDocumento NewItblDocumento()
        {
            return new Documento(_parent.Database);
        }

    }
}
