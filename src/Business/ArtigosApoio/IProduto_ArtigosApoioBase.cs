using QuabeLor.Business.Produtos.PlanoProfiles;

namespace QuabeLor.Business.ArtigosApoio
{
    /// <summary>
    /// A product's support-article settings (articles lent or given to users): whether it is
    /// one and its accounting profile. The application's subclass maps them onto the product.
    /// </summary>
    public abstract class IProduto_ArtigosApoioBase
    {
        protected ItblProduto _parent;

        protected IProduto_ArtigosApoioBase(ItblProduto parent)
        {
            _parent = parent;
        }

        public abstract bool Active { get; set; }

        public abstract long refPlanoProfile { get; set; }

        public abstract ItblProdutoPlanoProfile GetPlanoProfile();
    }
}
