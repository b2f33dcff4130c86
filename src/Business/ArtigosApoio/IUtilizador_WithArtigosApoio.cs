namespace QuabeLor.Business.ArtigosApoio
{
    /// <summary>
    /// A user who can have support articles.
    /// </summary>
    public interface IUtilizador_WithArtigosApoio
    {
        IUtilizador_ArtigosApoioBase GetArtigosApoio();
    }
}
