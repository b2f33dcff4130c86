namespace QuabeLor.Business.Autocarros.Data
{
    /// <summary>
    /// A pass sold for one period: the pass product and the period.
    /// </summary>
    public interface ItblBusPeriodoPasse
    {
        long ID { get; }
        ItblProduto Produto { get; set; }
        ItblBusPeriodo Periodo { get; set; }
    }
}
