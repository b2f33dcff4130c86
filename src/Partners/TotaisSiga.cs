namespace QuabeLor.Partners
{
    /// <summary>
    /// Last month's totals of the school-platform link that IntegracaoSIGA.EnviaTotais reports (SendLog "Totais").
    /// </summary>
    public class TotaisSiga
    {
        public TotaisMovimentos Movimentos { get; set; }
        public TotaisRefeicoes Refeicoes { get; set; }
        public TotaisUtilizadores Utilizadores { get; set; }
    }
}
