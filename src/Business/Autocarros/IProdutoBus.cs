using QuabeLor.Business.Autocarros.Data;

namespace QuabeLor.Business.Autocarros
{
    /// <summary>
    /// A bus product being sold: a pass for a period (PeriodoPasse) or a ticket (Passe), for a zone.
    /// </summary>
    public interface IProdutoBus
    {
        ItblBusPeriodoPasse PeriodoPasse { get; }
        ItblProduto Passe { get; }
        ItblBusZona Zona { get; }
    }
}
