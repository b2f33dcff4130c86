/*
 * Exposes the book-specific view of a product by forwarding every read and write to the owning
 * Produto, so a Livro keeps no state of its own except a cached plan profile. The profile is
 * fetched through the parent's database by its stored reference, and Refresh or
 * RefreshPlanoProfile clears the cache so the next read reloads it.
 */
using QuabeLor.Business.Produtos.Livros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Produtos.PlanoProfiles;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Produtos
{
	public class Livro : IProduto_Livros
	{
        private Produto parent;
        /// <summary>
        /// Only code in the same assembly can create one, and parent must not be null because every
        /// member dereferences it.
        /// </summary>
        internal Livro(Produto parent)
		{
			this.parent = parent;
		}

        public bool Active
        {
            get { return parent.SubLivro_Active; }
            set { parent.SubLivro_Active = value; }
        }


        PlanoProfile _planoProfile;
        public PlanoProfile PlanoProfile
        {
            get { return GetPlanoProfile(); }
            set { SetPlanoProfile(value); }
        }
        public PlanoProfile GetPlanoProfile()
        {
            // Loaded once and cached; SetPlanoProfile updates both the reference and the
            // cached profile.
            if (_planoProfile == null)
                _planoProfile = PlanoProfile.GetByID(parent.Database, parent.SubLivro_refProdutoPlanoProfile);
            return _planoProfile;
        }
        /// <summary>
        /// A null profile stores reference 0; the cache takes the passed object directly, so no
        /// database lookup happens here.
        /// </summary>
        public void SetPlanoProfile(PlanoProfile value)
        {
            if (value == null)
                parent.SubLivro_refProdutoPlanoProfile = 0;
            else
                parent.SubLivro_refProdutoPlanoProfile = value.ProdutoPlanoProfileID;
            _planoProfile = value;
        }

        public void RefreshPlanoProfile()
        {
            _planoProfile = null;
        }

        public decimal Preco
        {
            get { return parent.PrecoBase; }
            set { parent.PrecoBase = value; }
        }

        /// <summary>
        /// Exposes the subsidy type as its integer value; the setter casts without a range check,
        /// so any int is stored.
        /// </summary>
        public int NaTotalidade
        {
            get { return (int)parent.SubsidioTotal; }
            set { parent.SubsidioTotal = (ProdutoSubsidioTipos)value; }
        }

        public void Refresh()
        {
            RefreshPlanoProfile();
        }
    }
}
