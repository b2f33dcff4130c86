namespace QuabeLor.Business.Pos
{
    /// <summary>
    /// Sale logic of a pay-on-exit parking item.
    /// </summary>
    public class ProdutoParquePosBusinessBase
    {
        protected IProdutoParquePos _parent;

        public ProdutoParquePosBusinessBase(IProdutoParquePos parent)
        {
            _parent = parent;
        }
    }
}
