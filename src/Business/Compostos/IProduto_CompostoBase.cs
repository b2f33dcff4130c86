namespace QuabeLor.Business.Compostos
{
    /// <summary>
    /// A product made of other products: whether it is composite, its components and the
    /// composites it is a component of. The application's subclass loads the lists.
    /// </summary>
    public abstract class IProduto_CompostoBase
    {
        protected ItblProduto _parent;

        protected IProduto_CompostoBase(ItblProduto parent)
        {
            _parent = parent;
        }

        public abstract bool IsComposto { get; set; }

        public abstract ItblProdutoCompostoList GetComponentes();

        public abstract ItblProdutoCompostoList GetComposicao();
    }
}
