namespace QuabeLor.Business.ArtigosApoio
{
    /// <summary>
    /// A product that can be a support article.
    /// </summary>
    public interface IProduto_WithArtigosApoio
    {
        IProduto_ArtigosApoioBase GetArtigosApoio();
    }
}
