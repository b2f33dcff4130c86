namespace QuabeLor.Business.Subsidios
{
    /// <summary>
    /// A product that can be sold as a study visit.
    /// </summary>
    public interface IProduto_WithVisitasEstudo
    {
        IProduto_VisitasEstudo GetVisitasEstudo();
    }
}
