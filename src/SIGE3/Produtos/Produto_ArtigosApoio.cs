using QuabeLor.Business.ArtigosApoio;
using QuabeLor.Business.Produtos;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Produtos.PlanoProfiles;
using QuabeLor.Business;

namespace QuabeLor.Sige3.Produtos
{
    /// <summary>
    /// Classe representativa do produto artigo de apoio
    /// </summary>
    public class Produto_ArtigosApoio : IProduto_ArtigosApoioBase
    {
        /// <summary>
        /// Cached profile, dropped when refPlanoProfile is set or ClearPointers is called.
        /// </summary>
        PlanoProfile _profile;

        internal Produto_ArtigosApoio(Produto parent)
            : base(parent)
        {
        }
        Produto prod
        {
            get
            {
                return (Produto)_parent;
            }
        }

        public override bool Active
        {
            get
            {
                return prod.Apoio_Active;
            }
            set
            {
                prod.Apoio_Active = value;
            }
        }

        /// <summary>
        /// The setter changes the product field and drops the cached profile.
        /// </summary>
        public override long refPlanoProfile
        {
            get
            {
                return prod.Apoio_refProdutoPlanoProfile;
            }
            set
            {
                _profile = null;
                prod.Apoio_refProdutoPlanoProfile = value;
            }
        }

        public PlanoProfile PlanoProfile
        {
            get
            {
                return (PlanoProfile)GetPlanoProfile();
            }
        }

        /// <summary>
        /// Loaded on first request from refPlanoProfile and cached.
        /// </summary>
        public override ItblProdutoPlanoProfile GetPlanoProfile()
        {
            if (_profile == null)
                _profile = PlanoProfile.GetByID(prod.Database, refPlanoProfile);

            return _profile;
        }

        /// <summary>
        /// Drops the cached profile so the next read reloads it from refPlanoProfile.
        /// </summary>
        internal void ClearPointers()
        {
            _profile = null;
        }
    }
}
