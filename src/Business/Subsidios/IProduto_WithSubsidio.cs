namespace QuabeLor.Business.Subsidios
{
    /// <summary>
    /// A product that can carry subsidy settings.
    /// </summary>
    public interface IProduto_WithSubsidio
    {
        IProduto_Subsidio GetSubsidio();
    }
}
