using System.Collections.Generic;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.SIGE3.Apps.Facturacao
{
    /// <summary>
    /// Basket items grouped by product and unit price, in order of first appearance.
    /// </summary>
    public class CescoCompraProdutoGroupList : List<CescoCompraProdutoGroup>
    {
        /// <summary>
        /// Adds the item to the group of its product and price, opening a new group when none
        /// matches.
        /// </summary>
        public void AddToList(CestoCompraProdutos item)
        {
            foreach (CescoCompraProdutoGroup group in this)
            {
                if (group.Accepts(item))
                {
                    group.Add(item);
                    return;
                }
            }
            Add(new CescoCompraProdutoGroup(item));
        }
    }
}
