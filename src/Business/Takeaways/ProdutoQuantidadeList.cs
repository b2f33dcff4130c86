using System.Collections.Generic;

namespace QuabeLor.Business.Takeaways
{
    /// <summary>
    /// The products of one kind (dishes, drinks or side dishes) of a take-away order.
    /// </summary>
    public class ProdutoQuantidadeList : List<ProdutoQuantidade>
    {
    }
}
