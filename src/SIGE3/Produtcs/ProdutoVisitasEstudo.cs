/*
 * Exposes a Produto's study-visit settings through its VisitaEstudo_ fields. It keeps only a
 * lazily loaded PlanoProfile of its own, which the refPlanoProfile setter discards.
 */
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Subsidios;
using QuabeLor.Business.Produtos.PlanoProfiles;

namespace QuabeLor.Sige3.Produtcs
{
    public class ProdutoVisitasEstudo : IProduto_VisitasEstudo
    {
        Produto prod;
        PlanoProfile _planoProfile;

        internal ProdutoVisitasEstudo(Produto parent)
        {
            prod = parent;
        }

        public bool Active
        {
            get
            {
                return prod.VisitaEstudo_Active;
            }
            set
            {
                prod.VisitaEstudo_Active = value;
            }
        }

        public decimal Preco
        {
            get
            {
                // Reads and writes the product's PrecoBase, so setting this price also changes the
                // product's base price.
                return prod.PrecoBase;
            }
            set
            {
                prod.PrecoBase = value;
            }
        }

        public long refPlanoProfile
        {
            get
            {
                return prod.VisitaEstudo_refProdutoPlanoProfile;
            }
            set
            {
                // Dropping the cache first makes the next PlanoProfile read fetch the profile for
                // the new id.
                _planoProfile = null;
                prod.VisitaEstudo_refProdutoPlanoProfile = value;
            }
        }

        public PlanoProfile PlanoProfile
        {
            get
            {
                return GetPlanoProfile();
            }
        }

        PlanoProfile GetPlanoProfile()
        {
            // Only a non-null result is kept; a missing profile is looked up again on each read.
            if (_planoProfile == null)
                _planoProfile = PlanoProfile.GetByID(prod.Database, refPlanoProfile);

            return _planoProfile;
        }
    }
}
