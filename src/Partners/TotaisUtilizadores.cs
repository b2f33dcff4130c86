namespace QuabeLor.Partners
{
    /// <summary>
    /// Users: linked to the platform, with a platform account, with a balance, and failed links.
    /// </summary>
    public class TotaisUtilizadores
    {
        public int UtilizadorSIGA { get; set; }
        public int ContaSIGA { get; set; }
        public int SaldoSIGA { get; set; }
        public int UtilizadorErros { get; set; }
    }
}
