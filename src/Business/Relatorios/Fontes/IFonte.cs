namespace QuabeLor.Business.Relatorios.Fontes
{
    /// <summary>
    /// A font used by report fields and boxes, as the report designer sees it.
    /// </summary>
    public interface IFonte
    {
        long ID { get; }
    }
}
