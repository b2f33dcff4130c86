/*
 * Maps a ProdutoPrecoCategoriaTipos value to the Utilizador or Tabela_precos resource.
 */
using QuabeLor.Strings;
using QuabeLor.Business.Produtos.Categorias;




namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(ProdutoPrecoCategoriaTipos i)
        {
            switch (i)
            {
                case ProdutoPrecoCategoriaTipos.Utilizador:
                    return MioResources.Utilizador; 
                case ProdutoPrecoCategoriaTipos.Tabela_preco:
                    return MioResources.Tabela_precos; 
            }
             

            // Any other value returns Indefinido rather than Seleccionar or an empty string.
            return MioResources.Indefinido;  
        }
    }
}
