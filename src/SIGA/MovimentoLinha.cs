namespace QuabeLor.SIGA
{
    /// <summary>
    /// One product line of a movement. Null members are left out of the JSON.
    /// </summary>
    public class MovimentoLinha
    {
        public int IdUnit { get; set; }
        public string ProductCode { get; set; }
        public string ProductDescription { get; set; }
        public decimal Quantity { get; set; }
        public decimal ProductValue { get; set; }
        public decimal? UnitPrice { get; set; }
        public decimal? TaxValue { get; set; }
        public int TaxCode { get; set; }
        public decimal? TaxPercentage { get; set; }
        public string TaxExemptionReason { get; set; }
        public string TaxExemptionCode { get; set; }
    }
}
