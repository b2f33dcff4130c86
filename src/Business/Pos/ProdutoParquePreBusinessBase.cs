namespace QuabeLor.Business.Pos
{
    /// <summary>
    /// Sale logic of a pay-before parking item.
    /// </summary>
    public class ProdutoParquePreBusinessBase
    {
        protected IProdutoParquePre _parent;

        public ProdutoParquePreBusinessBase(IProdutoParquePre parent)
        {
            _parent = parent;
        }
    }
}
