/*
 * Exposes a Produto's subsidy settings by reading and writing its Sub_Active, SubsidioTotal,
 * PrecoSubsidio and Sub_refProdutoPlanoProfile fields directly, so the wrapper holds no copy of
 * them. Its only own state is a PlanoProfile cache, filled on the first PlanoProfile read and
 * dropped whenever refPlanoProfile is set through this wrapper.
 */
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Subsidios;
using QuabeLor.Business.Produtos.PlanoProfiles;

namespace QuabeLor.Sige3.Produtcs
{
    public class ProdutoSubsidio : IProduto_Subsidio
    {
        Produto prod;
        PlanoProfile _planoProfile;

        internal ProdutoSubsidio(Produto parent)
        {
            prod = parent;
        }

        public bool Active
        {
            get
            {
                return prod.Sub_Active;
            }
            set
            {
                prod.Sub_Active = value;
            }
        }

        public ProdutoSubsidioTipos NaTotalidade
        {
            get
            {
                return prod.SubsidioTotal;
            }
            set
            {
                prod.SubsidioTotal = value;
            }
        }

        public decimal Preco
        {
            get
            {
                return prod.PrecoSubsidio;
            }
            set
            {
                prod.PrecoSubsidio = value;
            }
        }

        public long refPlanoProfile
        {
            get
            {
                return prod.Sub_refProdutoPlanoProfile;
            }
            set
            {
                // The cache is cleared before the write so the next PlanoProfile read loads the
                // profile for the new id. A change made directly on prod skips this and leaves the
                // old profile cached.
                _planoProfile = null;
                prod.Sub_refProdutoPlanoProfile = value;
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
            // A null result from GetByID is not kept, so the lookup runs again on each read until
            // a profile is found.
            if (_planoProfile == null)
                _planoProfile = PlanoProfile.GetByID(prod.Database, refPlanoProfile);

            return _planoProfile;
        }
    }
}
