namespace QuabeLor.Business.Relatorios.Desenhos
{
    /// <summary>
    /// A list of design images as the report designer sees it.
    /// </summary>
    public interface IDesignImagemList
    {
    }
}
